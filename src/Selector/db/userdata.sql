/* Selector: user data database. Clients (patients) and their stored scans: a graph per organ
   (SELECTOR_SCANDATA) and a KOD per remedy (SELECTOR_SCANDATA_PROCESS). Guid columns are
   CHAR(16) CHARACTER SET OCTETS. Create: see README.md. */

CREATE TABLE "patient" (
    "id"         CHAR(16) CHARACTER SET OCTETS NOT NULL PRIMARY KEY,
    "fio"        VARCHAR(255) NOT NULL,
    /* 1: male, 2: female */
    "sex"        SMALLINT NOT NULL,
    "borndate"   TIMESTAMP NOT NULL,
    "address"    VARCHAR(255),
    "phone"      VARCHAR(64),
    "owner"      CHAR(16) CHARACTER SET OCTETS,
    /* 1: removed from the list (soft delete) */
    "deleteflag" SMALLINT DEFAULT 0 NOT NULL,
    "weight"     DOUBLE PRECISION,
    BLOOD        VARCHAR(16),
    GROWTH       DOUBLE PRECISION
);

CREATE TABLE SELECTOR_SCANDATA (
    ID         CHAR(16) CHARACTER SET OCTETS NOT NULL PRIMARY KEY,
    PATIENT_ID CHAR(16) CHARACTER SET OCTETS NOT NULL,
    ORGAN_ID   CHAR(16) CHARACTER SET OCTETS NOT NULL,
    /* 18 doubles, 8 bytes each */
    GRAPH      BLOB SUB_TYPE 0 NOT NULL,
    DT         TIMESTAMP NOT NULL
);

CREATE TABLE SELECTOR_SCANDATA_PROCESS (
    ID         CHAR(16) CHARACTER SET OCTETS NOT NULL PRIMARY KEY,
    PATIENT_ID CHAR(16) CHARACTER SET OCTETS NOT NULL,
    GROUP_ID   CHAR(16) CHARACTER SET OCTETS NOT NULL,
    PROCESS_ID CHAR(16) CHARACTER SET OCTETS NOT NULL,
    KOD        DOUBLE PRECISION NOT NULL,
    DT         TIMESTAMP NOT NULL
);

COMMIT;
