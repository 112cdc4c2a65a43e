using Microsoft.VisualBasic.ApplicationServices;

namespace Network_Server_Manager
{
    /// <summary>
    /// The application, whose main form is the Create Web Site window.
    /// </summary>
    public class App : WindowsFormsApplicationBase
    {
        protected override void OnCreateMainForm()
        {
            this.MainForm = new Module();
        }
    }
}
