/*
 * Keeps an observable in-memory list of non-deleted patients for binding. Load must run first,
 * because Add and Remove read List, which is null until then.
 */
using System.Collections.ObjectModel;
using System.Linq;

namespace Selector.Classes.MVVM
{
    public static class PatientList
    {
        public static ObservableCollection<Patient> List { get; private set; }

        public static void Load()
        {
            List = new ObservableCollection<Patient>(Patient.GetList());
        }

        public static void Add(Patient p)
        {
            // Patients are matched by Id, so a duplicate is ignored.
            if (List.Any(patient => patient.Id == p.Id))
                return;

            List.Add(p);
        }

        public static void Remove(Patient p)
        {
            for (int i = 0; i < List.Count; i++)
                if (List[i].Id == p.Id)
                {
                    List.RemoveAt(i);
                    return;
                }
        }
    }
}
