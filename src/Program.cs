/*
 * Starts the program by showing a ClientForm and running its message loop until that form closes.
 */
namespace FitchnealClient
{
  using System.Windows.Forms;
  internal static class Program
  {
    [System.STAThread]
    private static void Main()
    {
      Application.EnableVisualStyles();
      Application.SetCompatibleTextRenderingDefault(false);
      Application.Run(new ClientForm());
    }
  }
}
