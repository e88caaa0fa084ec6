// What the Silverlight build's markup compiler generates from App.xaml; written out here because
// that compiler does not run on these machines.
using System;
using System.Windows;

namespace RunningLetters
{
  public partial class App
  {
    public void InitializeComponent()
    {
      LoadComponent(this, new Uri("/RunningLetters;component/App.xaml", UriKind.Relative));
    }
  }
}
