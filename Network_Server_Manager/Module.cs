/*
 * Deploys a web module into a folder from the template tree in the Ultra folder beside the
 * executable. On load, IISManager lists the local IIS sites, then the virtual directories of the
 * chosen site, whose physical paths fill the folder box. Choosing another site repeats that
 * lookup. Setup copies the template folders, two images, bin and the root pages into that folder.
 * When _PortNum differs from the template port it regenerates two code-behind files, and it then
 * rewrites fixed lines of NS_Fields.js from the type, language and network service selections.
 * WebIDList/WebNameList and virDirs/virPaths are index-aligned with their combo boxes, so the
 * selection handlers depend on those lists being filled first.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Data;
using System.Text;
using System.Windows.Forms;
using Aspcn.Management;

namespace Network_Server_Manager
{
    /// <summary>
    /// Dialog that copies the route module from the Ultra folder beside the executable into a site
    /// folder, then patches the port, analysis type, language and service.
    /// </summary>
    public class Module : Form
    {
        private IContainer components;
        private ComboBox comboBox_VirDir;
        private Button button_Setup;
        private Label label_Language;
        private ComboBox comboBox_Lag;
        private Button button_Folder;
        private Label label_VirDir;
        private Label label_Folder;
        private TextBox textBox_Web;
        private Label label_RGType;
        private ComboBox comboBox_RGType2;
        private Label label_NetworkService;
        /// <summary>
        /// This box is public, unlike the other controls, so code outside the form can reach it;
        /// Load and each site change reset it to its first item.
        /// </summary>
        public ComboBox comboBox_NetworkService;
        private Label label_Web;
        private ComboBox comboBox_Web;

        /// <summary>
        /// Assigned only in button_Setup_Click, just before the success message; the other methods
        /// each build a local ResourceManager over the same resource base name.
        /// </summary>
        private System.Resources.ResourceManager _resourceManager;
        /// <summary>
        /// Virtual directory names and their physical paths, both read from IISManager after
        /// Connect; entry i of each list matches item i of comboBox_VirDir.
        /// </summary>
        private List<string> virDirs;
        private List<string> virPaths;
        /// <summary>
        /// Site IDs and display names read after ResetWebList, in the order the names were added to
        /// comboBox_Web, so the selected index picks the matching ID.
        /// </summary>
        private List<string> WebIDList;
        private List<string> WebNameList;

        /// <summary>
        /// 48888 must match the port token in the template code-behind files; any other value
        /// triggers the rewrite in Setup.
        /// </summary>
        public int _PortNum = 48888;

        /// <summary>
        /// Only builds the controls; IIS data is fetched later, when the Load event runs
        /// Module_Load.
        /// </summary>
        public Module()
        {
            InitializeComponent();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Every control with a Tag routes F1 help to comboBox_RGType_HelpRequested, which uses
        /// that Tag as a resource key. KeyPreview lets Module_KeyDown see keys first.
        /// </summary>
        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(Module));
            this.comboBox_VirDir = new ComboBox();
            this.button_Setup = new Button();
            this.label_Language = new Label();
            this.comboBox_Lag = new ComboBox();
            this.button_Folder = new Button();
            this.label_VirDir = new Label();
            this.label_Folder = new Label();
            this.textBox_Web = new TextBox();
            this.label_RGType = new Label();
            this.comboBox_RGType2 = new ComboBox();
            this.comboBox_NetworkService = new ComboBox();
            this.label_NetworkService = new Label();
            this.label_Web = new Label();
            this.comboBox_Web = new ComboBox();
            this.SuspendLayout();
            // 
            // comboBox_VirDir
            // 
            this.comboBox_VirDir.DropDownStyle = ComboBoxStyle.DropDownList;
            this.comboBox_VirDir.FormattingEnabled = true;
            this.comboBox_VirDir.Location = new Point(109, 69);
            this.comboBox_VirDir.Name = "comboBox_VirDir";
            this.comboBox_VirDir.Size = new Size(195, 20);
            this.comboBox_VirDir.TabIndex = 2;
            this.comboBox_VirDir.Tag = "TagIIS目錄";
            this.comboBox_VirDir.SelectedIndexChanged += new EventHandler(this.comboBox_VirDir_SelectedIndexChanged);
            this.comboBox_VirDir.HelpRequested += new HelpEventHandler(this.comboBox_RGType_HelpRequested);
            // 
            // button_Setup
            // 
            this.button_Setup.Location = new Point(406, 166);
            this.button_Setup.Name = "button_Setup";
            this.button_Setup.Size = new Size(75, 23);
            this.button_Setup.TabIndex = 10;
            this.button_Setup.Tag = "Tag產生網站";
            this.button_Setup.Text = "Setup";
            this.button_Setup.UseVisualStyleBackColor = true;
            this.button_Setup.HelpRequested += new HelpEventHandler(this.comboBox_RGType_HelpRequested);
            this.button_Setup.Click += new EventHandler(this.button_Setup_Click);
            // 
            // label_Language
            // 
            this.label_Language.AutoSize = true;
            this.label_Language.Location = new Point(10, 126);
            this.label_Language.Name = "label_Language";
            this.label_Language.Size = new Size(60, 12);
            this.label_Language.TabIndex = 14;
            this.label_Language.Text = "Language : ";
            // 
            // comboBox_Lag
            // 
            this.comboBox_Lag.DropDownStyle = ComboBoxStyle.DropDownList;
            this.comboBox_Lag.FormattingEnabled = true;
            this.comboBox_Lag.Items.AddRange(new object[] {
            "English",
            "Traditional Chinese"});
            this.comboBox_Lag.Location = new Point(109, 123);
            this.comboBox_Lag.Name = "comboBox_Lag";
            this.comboBox_Lag.Size = new Size(195, 20);
            this.comboBox_Lag.TabIndex = 4;
            this.comboBox_Lag.Tag = "Tag網站語系";
            this.comboBox_Lag.HelpRequested += new HelpEventHandler(this.comboBox_RGType_HelpRequested);
            // 
            // button_Folder
            // 
            this.button_Folder.Image = (Image)resources.GetObject("button_Folder.Image");
            this.button_Folder.Location = new Point(462, 95);
            this.button_Folder.Name = "button_Folder";
            this.button_Folder.Size = new Size(25, 23);
            this.button_Folder.TabIndex = 6;
            this.button_Folder.Tag = "Tag網站目錄";
            this.button_Folder.Text = "...";
            this.button_Folder.UseVisualStyleBackColor = true;
            this.button_Folder.HelpRequested += new HelpEventHandler(this.comboBox_RGType_HelpRequested);
            this.button_Folder.Click += new EventHandler(this.button_Folder_Click);
            // 
            // label_VirDir
            // 
            this.label_VirDir.AutoSize = true;
            this.label_VirDir.Location = new Point(10, 72);
            this.label_VirDir.Name = "label_VirDir";
            this.label_VirDir.Size = new Size(93, 12);
            this.label_VirDir.TabIndex = 17;
            this.label_VirDir.Text = "Virtual Directory : ";
            // 
            // label_Folder
            // 
            this.label_Folder.AutoSize = true;
            this.label_Folder.Location = new Point(10, 100);
            this.label_Folder.Name = "label_Folder";
            this.label_Folder.Size = new Size(44, 12);
            this.label_Folder.TabIndex = 18;
            this.label_Folder.Text = "Folder : ";
            // 
            // textBox_Web
            // 
            this.textBox_Web.Location = new Point(109, 95);
            this.textBox_Web.Name = "textBox_Web";
            this.textBox_Web.Size = new Size(347, 22);
            this.textBox_Web.TabIndex = 3;
            this.textBox_Web.Tag = "Tag網站目錄";
            this.textBox_Web.HelpRequested += new HelpEventHandler(this.comboBox_RGType_HelpRequested);
            // 
            // label_RGType
            // 
            this.label_RGType.AutoSize = true;
            this.label_RGType.Location = new Point(10, 20);
            this.label_RGType.Name = "label_RGType";
            this.label_RGType.Size = new Size(57, 12);
            this.label_RGType.TabIndex = 28;
            this.label_RGType.Text = "RG Type : ";
            // 
            // comboBox_RGType2
            // 
            this.comboBox_RGType2.DropDownStyle = ComboBoxStyle.DropDownList;
            this.comboBox_RGType2.FormattingEnabled = true;
            this.comboBox_RGType2.Items.AddRange(new object[] {
            "Shortest Path",
            "Service Area"});
            this.comboBox_RGType2.Location = new Point(109, 17);
            this.comboBox_RGType2.Name = "comboBox_RGType2";
            this.comboBox_RGType2.Size = new Size(113, 20);
            this.comboBox_RGType2.TabIndex = 1;
            this.comboBox_RGType2.Tag = "Tag部署類型";
            this.comboBox_RGType2.HelpRequested += new HelpEventHandler(this.comboBox_RGType_HelpRequested);
            // 
            // comboBox_NetworkService
            // 
            this.comboBox_NetworkService.DropDownStyle = ComboBoxStyle.DropDownList;
            this.comboBox_NetworkService.FormattingEnabled = true;
            this.comboBox_NetworkService.Items.AddRange(new object[] {
            "English",
            "Traditional Chinese"});
            this.comboBox_NetworkService.Location = new Point(109, 149);
            this.comboBox_NetworkService.Name = "comboBox_NetworkService";
            this.comboBox_NetworkService.Size = new Size(113, 20);
            this.comboBox_NetworkService.TabIndex = 5;
            this.comboBox_NetworkService.Tag = "Tag對齊方式";
            this.comboBox_NetworkService.HelpRequested += new HelpEventHandler(this.comboBox_RGType_HelpRequested);
            // 
            // label_NetworkService
            // 
            this.label_NetworkService.AutoSize = true;
            this.label_NetworkService.Location = new Point(10, 152);
            this.label_NetworkService.Name = "label_NetworkService";
            this.label_NetworkService.Size = new Size(91, 12);
            this.label_NetworkService.TabIndex = 14;
            this.label_NetworkService.Text = "Network Service : ";
            // 
            // label_Web
            // 
            this.label_Web.AutoSize = true;
            this.label_Web.Location = new Point(10, 46);
            this.label_Web.Name = "label_Web";
            this.label_Web.Size = new Size(30, 12);
            this.label_Web.TabIndex = 29;
            this.label_Web.Text = "Web:";
            // 
            // comboBox_Web
            // 
            this.comboBox_Web.FormattingEnabled = true;
            this.comboBox_Web.Location = new Point(109, 43);
            this.comboBox_Web.Name = "comboBox_Web";
            this.comboBox_Web.Size = new Size(121, 20);
            this.comboBox_Web.TabIndex = 30;
            this.comboBox_Web.SelectedIndexChanged += new EventHandler(this.comboBox_Web_SelectedIndexChanged);
            // 
            // Module
            // 
            this.AutoScaleDimensions = new SizeF(6F, 12F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(495, 209);
            this.Controls.Add(this.comboBox_Web);
            this.Controls.Add(this.label_Web);
            this.Controls.Add(this.label_RGType);
            this.Controls.Add(this.comboBox_RGType2);
            this.Controls.Add(this.comboBox_VirDir);
            this.Controls.Add(this.button_Setup);
            this.Controls.Add(this.label_NetworkService);
            this.Controls.Add(this.label_Language);
            this.Controls.Add(this.comboBox_NetworkService);
            this.Controls.Add(this.comboBox_Lag);
            this.Controls.Add(this.button_Folder);
            this.Controls.Add(this.label_VirDir);
            this.Controls.Add(this.label_Folder);
            this.Controls.Add(this.textBox_Web);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.MaximumSize = new Size(501, 243);
            this.MinimizeBox = false;
            this.MinimumSize = new Size(501, 200);
            this.Name = "Module";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "Create Web Site";
            this.Load += new EventHandler(this.Module_Load);
            this.KeyDown += new KeyEventHandler(this.Module_KeyDown);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private void Module_Load(object sender, EventArgs e)
        {
            try
            {
                // These run before any IIS call, so type and language have a valid index for Setup
                // even if the enumeration below throws.
                comboBox_Lag.SelectedIndex = 0;
                comboBox_RGType2.SelectedIndex = 0;

                // The manager targets the local machine by name; a fresh instance is made here and
                // on every site change.
                IISManager IISManager1 = new IISManager(System.Environment.MachineName);
                IISManager1.ResetWebList();
                WebIDList = IISManager1.WebIDList;
                WebNameList = IISManager1.WebNameList;

                comboBox_Web.Items.Clear();
                for (int i = 0; i < WebNameList.Count; i++)
                {
                    comboBox_Web.Items.Add(WebNameList[i]);
                }
                // Setting SelectedIndex from -1 to 0 also raises
                // comboBox_Web_SelectedIndexChanged, which needs WebIDList to be assigned first.
                if (comboBox_Web.Items.Count != 0)
                {
                    comboBox_Web.SelectedIndex = 0;
                    // The site must be set before Connect so that the listed virtual directories
                    // belong to the first site.
                    IISManager1.WebSite = WebIDList[0];
                }

                // When a site exists, setting comboBox_Web's index has already run its handler,
                // which connected and filled comboBox_VirDir for WebIDList[0]. This call repeats
                // that work for the same site.
                IISManager1.Connect();

                virDirs = IISManager1._strvirdirs;
                virPaths = IISManager1._strvirpaths;

                comboBox_VirDir.Items.Clear();
                foreach (string virDir in virDirs)
                {
                    comboBox_VirDir.Items.Add(virDir);
                }

                if (comboBox_VirDir.Items.Count != 0)
                {
                    // Selecting index 0 raises comboBox_VirDir_SelectedIndexChanged, which copies
                    // virPaths[0] into the folder box.
                    comboBox_VirDir.SelectedIndex = 0;
                }
            }
            catch (Exception ex)
            {
                // An IIS failure only shows its message. The form still opens, possibly with empty
                // lists and a blank folder box.
                MessageBox.Show(ex.Message, "Network Server");
            }

            // This is outside the try, so it runs even when IIS enumeration fails. It also has to
            // come before SetUI, which restores the current selection.
            comboBox_NetworkService.SelectedIndex = 0;

            // The form's top-level collection is passed; tab pages and group boxes are reached
            // through recursion.
            SetUI(Controls);
        }

        /// <summary>
        /// Localizes controls by looking up each control's Name, recursing into tab pages and group
        /// boxes. A missing or empty resource leaves the text unchanged.
        /// </summary>
        internal void SetUI(Control.ControlCollection Controls)
        {
            // A new ResourceManager is built on each call, including each recursive call.
            System.Resources.ResourceManager resourceManager = new System.Resources.ResourceManager("Network_Server_Manager.ManagerSrc_Eng", System.Reflection.Assembly.GetExecutingAssembly());
            string strRes = "";
            foreach (Control cl in Controls)
            {
                if (cl is TabControl)
                {
                    foreach (TabPage tp in ((TabControl)cl).TabPages)
                    {
                        strRes = resourceManager.GetString(tp.Name);
                        if (strRes != "" && strRes != null) { tp.Text = strRes; }

                        SetUI(tp.Controls);
                    }

                    // continue skips the generic lookup below, so the TabControl's own Text is
                    // never replaced; only its pages are.
                    continue;
                }

                if (cl is GroupBox)
                {
                    strRes = resourceManager.GetString(cl.Name);
                    if (strRes != "" && strRes != null)
                    {
                        cl.Text = strRes;
                    }

                    SetUI(cl.Controls);
                    // A GroupBox gets its own caption first, then its children are relabeled.
                    continue;
                }

                if (cl is ComboBox)
                {
                    // The index is saved because Items.Clear drops the selection. The
                    // comma-separated resource list must have at least idx+1 items, or restoring
                    // the index throws.
                    int idx = ((ComboBox)cl).SelectedIndex;
                    // Example: if the entry for comboBox_Lag were "A, B", Split yields "A" and "
                    // B". Spaces after commas are not trimmed and stay in the item text, and index
                    // 0 is then restored.
                    strRes = resourceManager.GetString(cl.Name);
                    if (strRes != "" && strRes != null)
                    {
                        string[] strAry = strRes.Split(',');
                        ((ComboBox)cl).Items.Clear();

                        foreach (string s in strAry)
                        {
                            ((ComboBox)cl).Items.Add(s);
                        }
                    }

                    ((ComboBox)cl).SelectedIndex = idx;
                    continue;
                }

                // Labels, buttons and any other control take their Text from the entry named after
                // them; a missing entry keeps the designer text.
                strRes = resourceManager.GetString(cl.Name);
                if (strRes != "" && strRes != null)
                {
                    cl.Text = strRes;
                }
            }
        }

        /// <summary>
        /// All steps share one try block, so a failure stops every later step. Files already copied
        /// stay in place, and the error is reported as a read-only folder.
        /// </summary>
        private void button_Setup_Click(object sender, EventArgs e)
        {
            try
            {
                // A blank or whitespace-only folder is rejected before any file is touched.
                if (textBox_Web.Text.Trim() == "")
                {
                    MessageBox.Show("Empty Input Data", "Network Server");
                    return;
                }

                // A relative entry is resolved against the process's current directory when
                // FullName is read.
                System.IO.DirectoryInfo objDirInfo = new System.IO.DirectoryInfo(textBox_Web.Text);
                // The Visual Basic Computer.FileSystem object supplies CopyDirectory and CopyFile
                // with an overwrite flag, used for every copy below.
                Microsoft.VisualBasic.Devices.Computer objPC = new Microsoft.VisualBasic.Devices.Computer();

                // NS_Files and WebAPI are deleted and recreated so files from an earlier
                // deployment do not survive. Files in bin and the root pages are only overwritten,
                // never cleared.
                string strPath = objDirInfo.FullName + "\\NS_Files";
                if (System.IO.Directory.Exists(strPath))
                {
                    System.IO.Directory.Delete(strPath, true);
                }
                objDirInfo.CreateSubdirectory("NS_Files");
                objPC.FileSystem.CopyDirectory(Application.StartupPath + "\\Ultra\\NS_Files", objDirInfo.FullName + "\\NS_Files", true);

                strPath = objDirInfo.FullName + "\\WebAPI";
                if (System.IO.Directory.Exists(strPath))
                {
                    System.IO.Directory.Delete(strPath, true);
                }
                objDirInfo.CreateSubdirectory("WebAPI");
                objPC.FileSystem.CopyDirectory(Application.StartupPath + "\\Ultra\\WebAPI", objDirInfo.FullName + "\\WebAPI", true);

                // Only these two images are refreshed; other files in the target images folder
                // stay untouched.
                strPath = objDirInfo.FullName + "\\images\\sp.png";
                if (System.IO.File.Exists(strPath))
                {
                    System.IO.File.Delete(strPath);
                }
                objPC.FileSystem.CopyFile(Application.StartupPath + "\\Ultra\\images\\sp.png", objDirInfo.FullName + "\\images\\sp.png", true);

                strPath = objDirInfo.FullName + "\\images\\sa.png";
                if (System.IO.File.Exists(strPath))
                {
                    System.IO.File.Delete(strPath);
                }
                objPC.FileSystem.CopyFile(Application.StartupPath + "\\Ultra\\images\\sa.png", objDirInfo.FullName + "\\images\\sa.png", true);

                // Only a non-default port needs this step. Both code-behind files are regenerated
                // from the Ultra source, replacing the "48888);" token. Port 50000, for example,
                // turns "48888);" into "50000);". This runs after NS_Files is copied, so the
                // rewritten files overwrite the copied ones.
                if (_PortNum != 48888)
                {
                    string strKeyS = "48888);";
                    string strKeyT = Convert.ToString(_PortNum) + ");";
                    string strSourceFile = Application.StartupPath + "\\Ultra\\NS_Files\\FindRoute.aspx.cs";
                    string strTargetFile = objDirInfo.FullName + "\\NS_Files\\FindRoute.aspx.cs";
                    if (System.IO.File.Exists(strTargetFile))
                    {
                        System.IO.File.Delete(strTargetFile);
                    }
                    System.IO.StreamWriter objT = new System.IO.StreamWriter(strTargetFile);
                    System.IO.StreamReader objS = new System.IO.StreamReader(strSourceFile);

                    string strS = "";
                    while ((strS = objS.ReadLine()) != null)
                    {
                        // Replace swaps every occurrence on the line. Other lines pass through
                        // unchanged, but WriteLine ends each one with Environment.NewLine.
                        if (strS.IndexOf(strKeyS) >= 0)
                        {
                            strS = strS.Replace(strKeyS, strKeyT);
                        }
                        objT.WriteLine(strS);
                    }
                    objS.Close();
                    objT.Close();

                    // The same pass, with the same tokens, is applied to the second code-behind
                    // file.
                    strSourceFile = Application.StartupPath + "\\Ultra\\NS_Files\\FindSegment.aspx.cs";
                    strTargetFile = objDirInfo.FullName + "\\NS_Files\\FindSegment.aspx.cs";
                    if (System.IO.File.Exists(strTargetFile))
                    {
                        System.IO.File.Delete(strTargetFile);
                    }
                    System.IO.StreamWriter objT2 = new System.IO.StreamWriter(strTargetFile);
                    System.IO.StreamReader objS2 = new System.IO.StreamReader(strSourceFile);

                    string strS2 = "";
                    while ((strS2 = objS2.ReadLine()) != null)
                    {
                        if (strS2.IndexOf(strKeyS) >= 0)
                        {
                            strS2 = strS2.Replace(strKeyS, strKeyT);
                        }
                        objT2.WriteLine(strS2);
                    }
                    objS2.Close();
                    objT2.Close();
                }

                objDirInfo.CreateSubdirectory("bin");
                objPC.FileSystem.CopyDirectory(Application.StartupPath + "\\Ultra\\bin", objDirInfo.FullName + "\\bin", true);

                // Each root page is copied with overwrite. A missing source page throws, which
                // skips the DLL removal and the NS_Fields.js patch.
                string[] strPages = new string[] { "AddActiveLayer.aspx", "AddActiveLayer.aspx.cs", "Route.htm", "RouteCached.htm", "Route.js" };
                for (int n = 0; n < strPages.Length; n++)
                {
                    objPC.FileSystem.CopyFile(Application.StartupPath + "\\Ultra\\" + strPages[n], objDirInfo.FullName + "\\" + strPages[n], true);
                }

                // These three files are deleted after the bin copy, so they are absent from the
                // target even when the source bin contains them.
                if (System.IO.File.Exists(objDirInfo.FullName + "\\bin\\SGCore.dll"))
                {
                    System.IO.File.Delete(objDirInfo.FullName + "\\bin\\SGCore.dll");
                }
                if (System.IO.File.Exists(objDirInfo.FullName + "\\bin\\SGSFCOMS.dll"))
                {
                    System.IO.File.Delete(objDirInfo.FullName + "\\bin\\SGSFCOMS.dll");
                }
                if (System.IO.File.Exists(objDirInfo.FullName + "\\bin\\SWGClient.dll"))
                {
                    System.IO.File.Delete(objDirInfo.FullName + "\\bin\\SWGClient.dll");
                }

                // NS_Fields.js is patched by fixed line index (0, 13, 24 and 27), so the template
                // must keep that layout and have at least 28 lines. A shorter file throws and ends
                // up in the read-only message below.
                string[] strContent = System.IO.File.ReadAllLines(objDirInfo.FullName + "\\NS_Files\\NS_Fields.js");

                if (comboBox_RGType2.SelectedIndex == 0)
                {
                    strContent[0] = "var gNSGeType = \"SP\";";
                }
                else if (comboBox_RGType2.SelectedIndex == 1)
                {
                    strContent[0] = "var gNSGeType = \"SA\";";
                }

                // Every index other than 0, including -1, selects the Traditional Chinese script.
                if (comboBox_Lag.SelectedIndex == 0)
                {
                    strContent[13] = "AppendScriptFile(\"NS_Files/NS_Lang_eng.js\");";
                }
                else
                {
                    strContent[13] = "AppendScriptFile(\"NS_Files/NS_Lang_cht.js\");";
                }

                // Both constructor lines are always written, whatever the type. The service name
                // goes in verbatim between single quotes.
                strContent[24] = "gNSPanel = new NSShortestPath(pElem, pMapBase, m_NSPanelWidth, m_NSPanelHeight, '" + comboBox_NetworkService.Text + "', pPages, pPolyline);";
                strContent[27] = "gNSPanel = new NSServiceArea(pElem, pMapBase, m_NSPanelWidth, m_NSPanelHeight, '" + comboBox_NetworkService.Text + "', pPages, pPolygon);";

                // The file is written back in UTF-8, the encoding ReadAllLines read the template in.
                System.IO.File.WriteAllLines(objDirInfo.FullName + "\\NS_Files\\NS_Fields.js", strContent, new UTF8Encoding(false));

                // The success text is looked up by resource key; Close runs only after the message
                // box is dismissed.
                _resourceManager = new System.Resources.ResourceManager("Network_Server_Manager.ManagerSrc_Eng", System.Reflection.Assembly.GetExecutingAssembly());
                MessageBox.Show(_resourceManager.GetString("Msg模組建立成功"), "Network Server");
                Close();
            }
            catch (Exception)
            {
                // Every exception type lands here, including a missing file under Ultra, so the
                // message can point at the wrong cause.
                MessageBox.Show("Please confirm whether the folder is read-only!", "Network Server");
            }
        }

        /// <summary>
        /// Cancelling the dialog leaves the folder text as it was.
        /// </summary>
        private void button_Folder_Click(object sender, EventArgs e)
        {
            FolderBrowserDialog FolderBrowserDialog1 = new FolderBrowserDialog();
            if (FolderBrowserDialog1.ShowDialog() == DialogResult.OK)
            {
                textBox_Web.Text = FolderBrowserDialog1.SelectedPath;
            }
        }

        /// <summary>
        /// The folder box is overwritten on each selection, discarding any path typed or browsed
        /// earlier.
        /// </summary>
        private void comboBox_VirDir_SelectedIndexChanged(object sender, EventArgs e)
        {
            // virPaths is parallel to virDirs, so both lists must keep the same order.
            textBox_Web.Text = virPaths[comboBox_VirDir.SelectedIndex];
        }

        /// <summary>
        /// One HelpRequested handler serves every tagged control; the sender's Tag string is the
        /// resource key for its help text.
        /// </summary>
        private void comboBox_RGType_HelpRequested(object sender, HelpEventArgs hlpevent)
        {
            System.Resources.ResourceManager resourceManager = new System.Resources.ResourceManager("Network_Server_Manager.ManagerSrc_Eng", System.Reflection.Assembly.GetExecutingAssembly());
            string strRes = "";

            // Controls without a Tag, such as comboBox_Web, show no popup.
            if ((string)((Control)sender).Tag == "" || ((Control)sender).Tag == null) { return; }
            // GetString returns null when the Tag has no entry in the resources.
            strRes = resourceManager.GetString(((Control)sender).Tag.ToString());

            // The popup appears 20 pixels below the cursor.
            Help.ShowPopup((Control)sender, strRes, new Point(Control.MousePosition.X, Control.MousePosition.Y + 20));
        }

        /// <summary>
        /// Each selection opens a new IISManager for the chosen site's ID and reconnects, replacing
        /// both virtual directory lists.
        /// </summary>
        private void comboBox_Web_SelectedIndexChanged(object sender, EventArgs e)
        {
            IISManager IISManager1 = new IISManager(System.Environment.MachineName);
            // WebIDList is parallel to WebNameList, which filled the combo box in the same order.
            IISManager1.WebSite = WebIDList[comboBox_Web.SelectedIndex];
            IISManager1.Connect();

            virDirs = IISManager1._strvirdirs;
            virPaths = IISManager1._strvirpaths;

            // If the new site has no virtual directories, the list stays empty. No selection
            // fires, so the folder box keeps the previous site's path.
            comboBox_VirDir.Items.Clear();
            foreach (string virDir in virDirs)
            {
                comboBox_VirDir.Items.Add(virDir);
            }

            if (comboBox_VirDir.Items.Count != 0)
            {
                comboBox_VirDir.SelectedIndex = 0;
            }
            // Changing the site resets the type and network service to their first items.
            comboBox_RGType2.SelectedIndex = 0;
            comboBox_NetworkService.SelectedIndex = 0;
        }

        private void Module_KeyDown(object sender, KeyEventArgs e)
        {
            // KeyPreview lets Escape close the form even when a child control has focus.
            if (e.KeyCode == Keys.Escape) { Close(); }
        }
    }
}
