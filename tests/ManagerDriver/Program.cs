using System;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Network_Server_Manager;

namespace ManagerDriver
{
	/// <summary>
	/// Starts the manager as Program.Main does and, once its window is up, sets the port, the
	/// type (Service Area) and the language (Traditional Chinese), clicks Setup with an empty
	/// folder and then with the folder given, and closes each message box, printing its text.
	/// Usage: ManagerDriver.exe folder port
	/// </summary>
	static class Program
	{
		[STAThread]
		static void Main(string[] args)
		{
			bool started = false;
			Application.Idle += (sender, e) =>
			{
				Form module = Application.OpenForms["Module"];
				Form box = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f != module);
				if (box != null)
				{
					for (Type type = box.GetType(); type != typeof(Form); type = type.BaseType)
						foreach (FieldInfo field in type.GetFields(BindingFlags.NonPublic | BindingFlags.Instance).Where(f => f.FieldType == typeof(string)))
							if (!string.IsNullOrEmpty((string)field.GetValue(box)))
								Console.WriteLine((string)field.GetValue(box));
					box.Close();
				}
				else if (module != null && !started)
				{
					started = true;
					((Network_Server_Manager.Module)module)._PortNum = Convert.ToInt32(args[1]);
					((ComboBox)module.Controls["comboBox_RGType2"]).SelectedIndex = 1;
					((ComboBox)module.Controls["comboBox_Lag"]).SelectedIndex = 1;
					module.Controls["textBox_Web"].Text = " ";
					((Button)module.Controls["button_Setup"]).PerformClick();
					module.Controls["textBox_Web"].Text = args[0];
					((Button)module.Controls["button_Setup"]).PerformClick();
				}
			};
			new App().Run(new string[0]);
		}
	}
}
