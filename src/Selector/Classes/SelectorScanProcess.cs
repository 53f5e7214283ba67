/*
 * Builds a scan-process record with a freshly generated Id and writes it as one row to the
 * SELECTOR_SCANDATA_PROCESS table over the user-data connection, then returns the in-memory
 * object.
 */
using System;

namespace Selector.Classes {
  public class SelectorScanProcess {
    public Guid Id { get; set; }
    public Guid PatientId { get; set; }
    public Guid GroupId { get; set; }
    public Guid ProcessId { get; set; }
    public double KOD { get; set; }
    public DateTime Timestamp { get; set; }

    public static SelectorScanProcess Create(Guid patientId, Guid groupId, Guid processId, double kod, DateTime timestamp) {
      var scan = new SelectorScanProcess {Id = Guid.NewGuid(), PatientId = patientId, GroupId = groupId, ProcessId = processId, KOD = kod, Timestamp = timestamp};

      // The using block disposes the connection after the insert, but the returned object stays
      // usable.
      using (var db = SelectorCore.Db.UserDataConnection) {
        var command = db.CreateCommand();
        command.CommandText = "INSERT INTO \"SELECTOR_SCANDATA_PROCESS\" (\"ID\", \"PATIENT_ID\", \"GROUP_ID\", \"PROCESS_ID\", \"KOD\", \"DT\") VALUES (@id, @patId, @gId, @processId, @kod, @dt)";
        // Values are bound from the new object's properties, so the stored Id is the same one the
        // caller gets back.
        command.Parameters.AddWithValue("@id", scan.Id);
        command.Parameters.AddWithValue("@patId", scan.PatientId);
        command.Parameters.AddWithValue("@gId", scan.GroupId);
        command.Parameters.AddWithValue("@processId", scan.ProcessId);
        command.Parameters.AddWithValue("@kod", scan.KOD);
        command.Parameters.AddWithValue("@dt", scan.Timestamp);
        // If the insert throws, the exception propagates and no object is returned.
        command.ExecuteNonQuery();
      }

      return scan;
    }
  }
}
