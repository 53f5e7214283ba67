/*
 * Holds a named test whose Done value notifies listeners only when set through SetDone; assigning
 * Done directly raises no event.
 */
using System.ComponentModel;
using System.Runtime.CompilerServices;

namespace Selector.Classes {
  public class Test : INotifyPropertyChanged {
    public string Name { get; set; }
    public int Done { get; set; }

    public void SetDone(int value) {
      Done = value;
      // The name is passed explicitly because CallerMemberName would supply "SetDone" here.
      OnPropertyChanged("Done");
    }

    public event PropertyChangedEventHandler PropertyChanged;
    protected virtual void OnPropertyChanged([CallerMemberName]string propertyName = null) {
      PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
    }
  }
}
