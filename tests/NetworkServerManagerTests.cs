/*
 * Drives the manager's Windows Forms screens in two ways. Setup runs ManagerDriver.exe under mono
 * as its own process, then checks the message-box texts it prints and the files deployed into the
 * chosen folder. The site test writes IISSites.xml beside the program, where IISManager reads it,
 * and opens Module on an STA thread through OnUIThread.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Module = Network_Server_Manager.Module;
using Xunit;

namespace Tests
{
	public class NetworkServerManagerTests : TempFolderTest
	{
		/// <summary>
		/// Runs the action on a thread of its own, as Windows Forms wants, and rethrows what it threw.
		/// </summary>
		private static void OnUIThread(Action action)
		{
			// An exception on the new thread is caught here and rethrown on the test thread,
			// wrapped, so it fails the test instead of going unhandled.
			Exception error = null;
			Thread thread = new Thread(() => { try { action(); } catch (Exception e) { error = e; } });
			thread.SetApartmentState(ApartmentState.STA);
			thread.Start();
			// A UI step that hangs for a minute fails the test instead of blocking it.
			Assert.True(thread.Join(60000));
			if (error != null)
				throw new TargetInvocationException(error);
		}

		[Fact]
		public void SetupDeploysTheRoutingModuleIntoTheChosenFolder()
		{
			string site = Path.Combine(_folder, "site");
			Process driver = Process.Start(new ProcessStartInfo("mono", "ManagerDriver.exe \"" + site + "\" 50000")
			{
				WorkingDirectory = AppDomain.CurrentDomain.BaseDirectory,
				UseShellExecute = false,
				RedirectStandardOutput = true,
			});
			// Reading all of stdout before WaitForExit keeps a full output pipe from stalling the
			// driver before it can exit.
			string output = driver.StandardOutput.ReadToEnd();
			Assert.True(driver.WaitForExit(60000));

			// There is one line per message box, in click order: the blank folder is refused, then
			// the real folder succeeds.
			Assert.Equal("Empty Input Data\nModel added ok!\n", output);
			// Only the site folder exists afterwards, so the refused Setup created nothing.
			Assert.Equal(new[] { site }, Directory.GetFileSystemEntries(_folder));
			string[] fields = File.ReadAllLines(Path.Combine(site, "NS_Files", "NS_Fields.js"));
			// NS_Fields.js is checked at fixed line positions, so moving lines in its template
			// breaks these indexes.
			Assert.Equal("var gNSGeType = \"SA\";", fields[0]);
			Assert.Equal("AppendScriptFile(\"NS_Files/NS_Lang_cht.js\");", fields[13]);
			Assert.Equal("gNSPanel = new NSServiceArea(pElem, pMapBase, m_NSPanelWidth, m_NSPanelHeight, 'English', pPages, pPolygon);", fields[27]);
			foreach (string page in new[] { "FindRoute.aspx.cs", "FindSegment.aspx.cs" })
			{
				string code = File.ReadAllText(Path.Combine(site, "NS_Files", page));
				// The driver's port 50000 must replace the default 48888 in both pages.
				Assert.Contains("50000);", code);
				Assert.DoesNotContain("48888);", code);
			}
			foreach (string file in new[] { "WebAPI/Web.config", "bin/Routing_Service.dll", "images/sp.png", "images/sa.png", "AddActiveLayer.aspx", "AddActiveLayer.aspx.cs", "Route.htm", "RouteCached.htm", "Route.js" })
				Assert.True(File.Exists(Path.Combine(site, file)), file);
		}

		[Fact]
		public void ModuleListsTheSitesAndFillsTheFolderFromTheChosenDirectory()
		{
			// Site 1 has one directory and site 2 has two, so switching sites must reload the
			// directory list.
			File.WriteAllText(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "IISSites.xml"),
				"<Sites><Site ID=\"1\" Name=\"Default Web Site\"><VirtualDirectory Name=\"Route\" Path=\"/srv/route\"/></Site>"
				+ "<Site ID=\"2\" Name=\"Maps\"><VirtualDirectory Name=\"North\" Path=\"/srv/north\"/><VirtualDirectory Name=\"South\" Path=\"/srv/south\"/></Site></Sites>");
			OnUIThread(() =>
			{
				using (Module module = new Module())
				{
					module.Show();
					ComboBox web = (ComboBox)module.Controls["comboBox_Web"], directories = (ComboBox)module.Controls["comboBox_VirDir"];
					Assert.Equal(new object[] { "Default Web Site", "Maps" }, web.Items.Cast<object>());
					// On load, Connect picks the first site, so the text box shows its only
					// directory's path.
					Assert.Equal("/srv/route", module.Controls["textBox_Web"].Text);
					// Choosing Maps lists its directories, and choosing the second one shows that
					// directory's path.
					web.SelectedIndex = 1;
					Assert.Equal(new object[] { "North", "South" }, directories.Items.Cast<object>());
					directories.SelectedIndex = 1;
					Assert.Equal("/srv/south", module.Controls["textBox_Web"].Text);
					Assert.Equal("Website :", module.Controls["label_Web"].Text);
				}
			});
		}
	}
}
