/*
 * Collects a repository folder, solution and project names and descriptions, and a database
 * provider with connection string, then on an OK close creates the folders and writes a project
 * file and a solution file. The constructor builds empty solution and project objects and fills
 * the repository combo from the remembered list. The Load handler fills the provider combo, and
 * each provider change rebuilds the connection string builder shown in the property grid. The
 * ellipsis buttons open sub-editors that change mSolution and mProject in place, and
 * mSolutionSettingsModified records whether the solution editor was confirmed. FormClosing checks
 * the input, writes both files and saves the repository list.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data.Common;
using System.Data.SqlServerCe;
using System.IO;
using System.Windows.Forms;
using DevExpress.XtraEditors.DXErrorProvider;
using DordaTro.Common;
using DordaTro.DataStorage;
using DordaTro.Dialogs;
using DordaTro.Dialogs.InfoBoxDialogs;
using DordaTro.Plugins.Base;

namespace DordaTro.SqlPythia.Editors.Shared.Solutions
{
    public partial class NewSolutionEditor  : BaseForm
    {
        /// <summary>
        /// Name of the XML file under the user data folder that holds the remembered repository
        /// folders. LoadRepositories reads it and SaveRepositories rewrites it.
        /// </summary>
        public const string RepositoryStorageFile = "SolutionRepositories.xml";

        /// <summary>
        /// Provider chosen in comboProvider. It is set only after DbProviderFactories resolves the
        /// provider's invariant name, and it is null otherwise. SelectedProvider, CreateConnection
        /// and the code that fills the Default configuration read it.
        /// </summary>
        private ConnectionFactory mConnectionFactory;

        /// <summary>
        /// Created in the constructor and edited in place by SolutionEditor. It is filled from the
        /// controls and written to disk in FormClosing when the dialog closes with OK.
        /// </summary>
        private DordaTro.Plugins.Base.Solution mSolution;
        
        /// <summary>
        /// Edited in place by SolutionProjectEditor. On an OK close its file is written and it is
        /// added to mSolution's project list.
        /// </summary>
        private Project mProject;
       

        /// <summary>
        /// Returns the same object the dialog filled. It is written to disk only if the dialog was
        /// closed with OK and the checks in FormClosing passed.
        /// </summary>
        public DordaTro.Plugins.Base.Solution Solution
        {
            get { return mSolution; }
        }

        public Project Project
        {
            get { return mProject; }
        }
        

        /// <summary>
        /// Becomes true once SolutionEditor returns OK. From then on the provider and connection
        /// string on this form no longer overwrite the Default configuration, so configurations
        /// edited in the sub-editor are kept.
        /// </summary>
        private bool mSolutionSettingsModified = false;

        public NewSolutionEditor()
        {
            InitializeComponent();
            // Both start with their single "Default" configuration.
            mSolution = new DordaTro.Plugins.Base.Solution();
            mProject = new Project();
            // This runs before the Load event, so the remembered folders are already in the combo
            // when the form first shows.
            LoadRepositories();
        }

        /// <summary>
        /// Load handler. It adds every listed factory to the combo and selects the first whose
        /// invariant name equals System.Data.SqlClient, ignoring case. Setting SelectedItem raises
        /// comboProvider_SelectedValueChanged, which builds the grid's builder. If no entry
        /// matches, nothing is selected and the grid stays empty.
        /// </summary>
        private void LoadProvisionProviders(object sender, EventArgs e)
        {
            List<ConnectionFactory> list = ConnectionFactory.ListConnectionFactories();
            comboProvider.Properties.Items.AddRange(list);

            using (var 
                enumerator = list.GetEnumerator())
            {
                while (enumerator.MoveNext())
                {
                    var f = enumerator.Current;
                    if (String.Compare(f.InvariantName, "System.Data.SqlClient", true) == 0)
                    {
                        comboProvider.SelectedItem = f;
                        break;
                    }
                }
            }
        }

        private void NewSolutionEditor_FormClosing(object 
            sender, FormClosingEventArgs e)
        {
            // Only btnOK sets DialogResult.OK, so Cancel or the window's close box skip all of
            // this. Each failed check sets e.Cancel, which keeps the dialog open with the user's
            // input intact.
            if (this.DialogResult == DialogResult.OK)
            {
                String 
                    rname;

                rname = comboRepositories.Text;

                if (String.IsNullOrWhiteSpace(rname))
                {
                    InfoBox.Show(this, Solution.ProgramName, "Please select repository.", "Please select directory where new solution will be created.", InfoBoxIcon.Warning);
                    e.Cancel = true;
                    return;                    
                }
                String sname = edSolution.Text;
                if (String.IsNullOrWhiteSpace(sname))
                {
                    InfoBox.Show(this, Solution.ProgramName, "Please enter solution name.", "Please enter name of solution. This name is folder name where solution will be created.", InfoBoxIcon.Warning);
                    e.Cancel = true;
                    return;
                }
                
                
                // Example: repository R, solution "Sales", project left empty and the directory
                // box checked. This gives folder R\Sales, solution file R\Sales\Sales.pythiasln,
                // project Path "Sales\Sales.pythiaproj" and project file
                // R\Sales\Sales\Sales.pythiaproj.
                String path = Path.Combine(rname, sname);

                // edSolution_Validating only warns about an existing folder, and this is where the
                // dialog refuses it. A new solution is never written into a folder that already
                // exists.
                if (Directory.Exists(path))
                {
                    InfoBox.Show(this, Solution.ProgramName, "Solution already exists.", String.Format("Please select another solution name. Directory \"{0}\" already exists.", path), InfoBoxIcon.Warning);
                    e.Cancel = true;
                    return;
                }
                Utils.ForceDirectories(path);

                // Path.GetFileName keeps only the last segment of the name. A name such as "a\b"
                // creates nested folders R\a\b, but the solution is named "b" and its file is
                // R\a\b\b.pythiasln.
                sname = Path.GetFileName(sname);
                String solutionstorage = String.Format("{0}.{1}", Path.Combine(path, sname), "pythiasln");
                mSolution.Name = sname;
                mSolution.Description = edSolutionDescription.RtfText;

                // The form's provider and connection string are copied only while the solution
                // editor was never confirmed and the solution still has exactly one configuration
                // named "Default" (the name comparison is case-sensitive). If no provider was
                // resolved, the configuration is left unchanged.
                if (!mSolutionSettingsModified && mSolution.Configurations.Count == 1 && String.Compare(mSolution.Configurations[0].Name, "Default") == 0)
                {
                    DbConnectionStringBuilder csb = propConnectionString.SelectedObject as DbConnectionStringBuilder;
                    String pName = (this.mConnectionFactory == null) ? null : this.mConnectionFactory.InvariantName;
                    String cs = (csb == null) ? null : csb.ConnectionString;

                    if (!String.IsNullOrWhiteSpace(pName))
                    {
                        SolutionConfiguration c = mSolution.Configurations[0];
                        c.ProviderInvariantName = pName;
                        c.ConnectionString = cs;
                    }
                }

                String pname = edProject.Text;
                // An empty project name falls back to the solution name, already cut to its last
                // segment.
                if (String.IsNullOrWhiteSpace(pname))
                    pname = sname;

                bool createDirectory = checkCreateDirectoryForProject.Checked;

                mProject.Name = pname;
                mProject.Description = edProjectDescription.RtfText;
                // The stored Path is relative to the solution folder and has to match projpath
                // below. With the box checked it is "name\name.pythiaproj", otherwise
                // "name.pythiaproj" next to the solution file.
                mProject.Path = createDirectory ? String.Format("{0}\\{0}.{1}", pname, "pythiaproj") : String.Format("{0}.{1}", pname, "pythiaproj");
                
                string 
                    projpath;

                projpath = createDirectory ? Path.Combine(path, pname) : path;
                Utils.ForceDirectories(projpath);

                String projectstorage = String.Format("{0}.{1}", Path.Combine(projpath, pname), "pythiaproj");
                // The project file is written and the project added to the solution before the
                // solution file is saved, so the saved solution includes it.
                mProject.SaveToFile(projectstorage);

                mSolution.Projects.Add(mProject);

                mSolution.SaveToFile(solutionstorage);
                // Runs only after both files have been written. The folder typed in the combo is
                // then remembered even if it was never in the list.
                SaveRepositories();
            }
        }

        /// <summary>
        /// Reads the XML list if the file exists and adds each non-blank path whose directory still
        /// exists. Folders that no longer exist never reach the combo, so the next
        /// SaveRepositories, which writes only combo items and the current text, drops them.
        /// Duplicate paths are not filtered out.
        /// </summary>
        private void LoadRepositories()
        {
            string
                xmls;

            xmls = Path.Combine(Program.GetUserDataFolder(), RepositoryStorageFile);

            if (File.Exists(xmls))
            {
                var
                    xmlsc = new XmlStorage<RepositoryItem>(xmls);
                var
                    data = xmlsc.LoadObjects();

                foreach (var i in data)
                {
                    if (!String.IsNullOrWhiteSpace(i.Path))
                    {
                        if (Directory.Exists(i.Path))
                            this.comboRepositories.Properties.Items.Add(i.Path);
                    }
                }

            }
        }

        /// <summary>
        /// Rewrites the whole file from the combo items in their order. If the current text matches
        /// no item (compared ignoring case), it is inserted first. Example: items [A, B] with text
        /// "c" are saved as [c, A, B], while text "a" leaves [A, B] as it is.
        /// </summary>
        private void SaveRepositories()
        {
            String 
                xmls;
            XmlStorage<RepositoryItem> 
                xmlc;
            var 
                data = new List<RepositoryItem>();
            String s = this.comboRepositories.Text;
            bool 
                e = false;
   

            xmls = Path.Combine(Program.GetUserDataFolder(), RepositoryStorageFile);
            xmlc = new XmlStorage<RepositoryItem>(xmls);
            
            foreach (string i in this.comboRepositories.Properties.Items)
            {
                e |= (String.Compare(i, s, true) == 0);

                RepositoryItem
                    r = new RepositoryItem();
                r.Path = i;
                data.Add(r);
            }

            if (!e && !String.IsNullOrWhiteSpace(s))
            {
                RepositoryItem
                    r = new RepositoryItem();
                r.Path = s;
                
                data.Insert(0, r);
            }

            xmlc.SaveObjects(data);
        }
        
        /// <summary>
        /// Only marks a typed folder that does not exist with a critical error icon. e.Cancel is
        /// not set, so focus can move on. The OK check in FormClosing tests only for a blank value.
        /// </summary>
        private void comboRepositories_Validating(object sender, CancelEventArgs e)
        {
            String
                folder;
            
            folder = this.comboRepositories.Text;

            if (!string.IsNullOrEmpty(folder) && !System.IO.Directory.Exists(folder))
            {
                errorProvider.SetError(comboRepositories, "Directory does not exists.", ErrorType.Critical);
            }
        }

        /// <summary>
        /// Empty input is skipped. A name that is not a valid directory name is marked critical. A
        /// valid name whose folder already exists under the repository is only marked as a warning,
        /// because FormClosing rejects it later.
        /// </summary>
        private void edSolution_Validating(object sender, CancelEventArgs e)
        {
            String
                solution = this.edSolution.Text;

            if (String.IsNullOrEmpty(solution))
                return;
            
            if (!DordaTro.Common.Utils.IsPathNameValid(solution))
            {
                errorProvider.SetErrorType(this.edSolution, ErrorType.Critical);
                errorProvider.SetError(this.edSolution, "Solution name must be valid directory name.");
            }
            else
            {
                var
                    rep = this.comboRepositories.Text;
                if (!String.IsNullOrEmpty(rep))
                {
                    var
                        combinedPath = System.IO.Path.Combine(rep, solution);
                    if (System.IO.Directory.Exists(combinedPath))
                    {
                        errorProvider.SetErrorType(this.edSolution, ErrorType.Warning);
                        errorProvider.SetError(this.edSolution, "Selected directory already exists.");
                    }
                }
            }
        }

        /// <summary>
        /// The project name is checked both as a directory name and as a file name, because it
        /// becomes a folder and the stem of the .pythiaproj file. The existing-folder check looks
        /// at repository\solution\project, which is where the project folder goes when the
        /// directory box is checked.
        /// </summary>
        private void edProject_Validating(object sender, CancelEventArgs e)
        {
            String
                project = this.edProject.Text;

            if (String.IsNullOrEmpty(project))
                return;

            if (!DordaTro.Common.Utils.IsPathNameValid(project))
            {
                errorProvider.SetErrorType(this.edProject, ErrorType.Critical);
                errorProvider.SetError(this.edProject, "Project name must be valid directory name.");
            }
            else if (!DordaTro.Common.Utils.IsFileNameValid(project))
            {
                errorProvider.SetErrorType(this.edProject, ErrorType.Critical);
                errorProvider.SetError(this.edProject, "Project name must be valid file name.");
            }
            else
            {
                var
                    rep = this.comboRepositories.Text;
                var
                    sln = this.edSolution.Text;
                if (String.IsNullOrEmpty(rep) || String.IsNullOrEmpty(sln))
                    return;
                sln = System.IO.Path.Combine(rep, sln);
                var
                    combinedPath = System.IO.Path.Combine(sln, project);
                if (System.IO.Directory.Exists(combinedPath))
                {
                    errorProvider.SetErrorType(this.edProject, ErrorType.Warning);
                    errorProvider.SetError(this.edProject, "Selected directory already exists.");
                }
            }
        }

        private void comboProvider_SelectedValueChanged(object sender, EventArgs e)
        {
            // The grid and factory are cleared first, so a provider that fails to resolve leaves
            // both empty and CreateConnection then returns null.
            this.propConnectionString.SelectedObject = null;
            this.mConnectionFactory = null;
            
            var
                fact = comboProvider.SelectedItem as ConnectionFactory;
            if (fact != null)
            {
                try
                {
                    // GetFactory throws when the invariant name is not registered. That case falls
                    // through to the outer catch, so the factory stays null.
                    var tb = DbProviderFactories.GetFactory(fact.InvariantName);

                    this.mConnectionFactory = fact;

                    System.Data.Common.DbConnectionStringBuilder csb = null;

                    try
                    {
                        csb = tb.CreateConnectionStringBuilder();

                        // Copies the application name into the builder only when it is non-empty
                        // and the provider's builder already has an "Application Name" key.
                        if (!String.IsNullOrEmpty(Parameters.ApplicationName) && csb.ContainsKey("Application Name"))
                            csb["Application Name"] = Parameters.ApplicationName;
                    }
                    catch (System.Exception )
                    {
                        // This fallback runs only when the provider's own
                        // CreateConnectionStringBuilder threw, and only for names starting with
                        // System.Data.SqlServerCe.
                        if (fact.InvariantName != null && fact.InvariantName.StartsWith("System.Data.SqlServerCe"))
                        {
                            try
                            {
                                csb = new SqlCeConnectionStringBuilder();
                            }
                            catch (System.Exception )
                            {
                            }
                        }
                    }

                    // DbProviderFactory.CreateConnectionStringBuilder returns null for providers
                    // without their own builder. A generic builder keeps the grid editable in that
                    // case.
                    if (csb == null)
                        csb = new System.Data.Common.DbConnectionStringBuilder();

                    this.propConnectionString.SelectedObject = csb;
                }
                catch (Exception cex)
                {
                    InfoBox.Show(this, "Error", "Can not connect to specified provier.", cex.Message, InfoBoxIcon.Warning);
                }
            }
        }

        /// <summary>
        /// Precondition: a provider must have resolved. mConnectionFactory is read without a null
        /// check.
        /// </summary>
        public String SelectedProvider
        {
            get
            {
                return this.mConnectionFactory.InvariantName;
            }
        }

        /// <summary>
        /// DbConnectionStringBuilder.ToString returns its connection string. The result is null
        /// when the grid holds no builder.
        /// </summary>
        public String SelectedConnectionString
        {
            get
            {
                var 
                    csb = this.propConnectionString.SelectedObject as DbConnectionStringBuilder;

                return (csb == null) ? null : csb.ToString();
            }
        }

        /// <summary>
        /// Returns a new connection that has not been opened, and only when both a resolved
        /// provider and a builder exist. Otherwise it returns null. The factory is looked up again
        /// by its invariant name, and the caller owns the connection.
        /// </summary>
        private DbConnection CreateConnection()
        {
            object
                sel = this.propConnectionString.SelectedObject;

            if (sel != null && this.mConnectionFactory != null)
            {
                if (sel is DbConnectionStringBuilder)
                {
                    var
                        tb = DbProviderFactories.GetFactory(this.mConnectionFactory.InvariantName);
                    
                    DbConnection
                        conn = tb.CreateConnection();
                    
                    conn.ConnectionString = ((DbConnectionStringBuilder) sel).ConnectionString;

                    return conn;
                }
            }
            
            return null;
        }

        /// <summary>
        /// Opens and at once closes a connection built from the grid, showing the wait cursor
        /// meanwhile. Any exception from opening is reported with its message, and the dialog stays
        /// as it was.
        /// </summary>
        private void btnTestConnection_Click(object sender, EventArgs e)
        {
            DbConnection
                conn = this.CreateConnection();
            if (conn == null)
                InfoBox.Show(this, "Error", "Connection is not configured.", "Please select and configure connection to database.", InfoBoxIcon.Warning);
            else
            {
                try
                {
                    using (new WaitCursor())
                    {
                        conn.Open();
                        conn.Close();
                    }    
                    InfoBox.Show(this, "Success", "Connection successfull.", "Connection to selected provider and database is successfull.", InfoBoxIcon.Information);
                }
                catch (Exception ex)
                {
                    InfoBox.Show(this, "Error", "Connection failed.", ex.Message, InfoBoxIcon.Warning);
                }
            }
        }

        /// <summary>
        /// Buttons are told apart by the Tag strings set in the designer, "Browse" and "Delete".
        /// Browse starts in the current folder and changes the text only when the folder dialog
        /// returns OK.
        /// </summary>
        private void comboRepositories_ButtonClick(object sender, DevExpress.XtraEditors.Controls.ButtonPressedEventArgs e)
        {
            string
                btn = e.Button.Tag as String;


            switch (btn)
            {
                case "Browse":
                {
                    using (
                        System.Windows.Forms.FolderBrowserDialog
                            fbd = new System.Windows.Forms.FolderBrowserDialog())
                    {
                        fbd.Description = "Select repository";

                        fbd.ShowNewFolderButton = true;
                        string
                            path = (string) this.comboRepositories.Text;
                        if (!String.IsNullOrWhiteSpace(path))
                            fbd.SelectedPath = path;

                        if (fbd.ShowDialog(this) == System.Windows.Forms.DialogResult.OK)
                        {
                            this.comboRepositories.Text = fbd.SelectedPath;
                            break;
                        }
                    }
                }
                    break;
                default:
                {
                    // Only a selected list entry can be removed. Text typed by hand has
                    // SelectedIndex -1, so nothing happens. The removal reaches the XML file only
                    // through SaveRepositories on an OK close.
                    if (btn == "Delete")
                    {
                        int
                            sel = this.comboRepositories.SelectedIndex;
                        if (sel >= 0)
                            this.comboRepositories.Properties.Items.RemoveAt(sel);
                    }
                }
                    break;
            }
        }

        /// <summary>
        /// The "Select" button passes the current provider and connection string to
        /// ConnectionEditor. On OK it reselects the matching factory, then loads the returned
        /// string into the builder that the reselection created.
        /// </summary>
        private void comboProvider_ButtonClick(object sender, DevExpress.XtraEditors.Controls.ButtonPressedEventArgs e)
        {
            string btn = e.Button.Tag as String;

            switch (btn)
            {
                case "Select":
                {
                    DbConnectionStringBuilder
                        csb = this.propConnectionString.SelectedObject as DbConnectionStringBuilder;

                    string
                        pn = (this.mConnectionFactory == null) ? null : this.mConnectionFactory.InvariantName;

                    object 
                        sp = (csb == null)? null : csb.ConnectionString;

                    String
                        s = (String) sp;


                    using (ConnectionEditor ed = new ConnectionEditor(pn, s))
                    {
                        if (ed.ShowDialog(this) == System.Windows.Forms.DialogResult.OK)
                        {
                            pn = ed.SelectedFactoryInvariantName ;
                            s = ed.SelectedConnectionString ;

                            // Setting null first raises SelectedValueChanged, which clears the
                            // grid. Selecting the match then builds a fresh, empty builder. The
                            // string must therefore be assigned after this loop, or it would be
                            // wiped. If no factory matches, the grid stays empty and the warning
                            // below is shown.
                            comboProvider.SelectedItem = null;
                                
                            foreach(ConnectionFactory f in comboProvider.Properties.Items)
                            {
                                if (String.Compare(f.InvariantName, pn, true) == 0)
                                {
                                    comboProvider.SelectedItem = f;
                                    break;
                                }
                            }

                            if (this.propConnectionString.SelectedObject != null && this.propConnectionString.SelectedObject is DbConnectionStringBuilder)
                            {
                                csb = (DbConnectionStringBuilder) propConnectionString.SelectedObject ;
                                csb.ConnectionString = s;
                            }
                            else
                                InfoBox.Show(this, Solution.ProgramName, "Cannot set selected values.", "Cannot update selected provider and connection string.", InfoBoxIcon.Warning);
                        }
                    }
                }
                    break;
            }
        }


        /// <summary>
        /// Pushes the form's name, description and, under the same Default-configuration rule as
        /// FormClosing, the provider into mSolution. It then lets SolutionEditor change that object
        /// in place.
        /// </summary>
        private void edSolution_ButtonClick(object sender, DevExpress.XtraEditors.Controls.ButtonPressedEventArgs e)
        {
            mSolution.Name = edSolution.Text;
            mSolution.Description = edSolutionDescription.RtfText;

            if (!mSolutionSettingsModified)
            {
                if (mSolution.Configurations.Count == 1 && String.Compare(mSolution.Configurations[0].Name, "Default") == 0)
                {
                    var csb = this.propConnectionString.SelectedObject as DbConnectionStringBuilder;
                    String
                        pn = (this.mConnectionFactory == null) ? null : this.mConnectionFactory.InvariantName;
                    String
                        cs = (csb == null) ? null : csb.ConnectionString;
                            
                    if (!String.IsNullOrWhiteSpace(pn))
                    {
                        SolutionConfiguration
                            c = mSolution.Configurations[0];

                        c.ProviderInvariantName = pn;
                        c.ConnectionString = cs;
                    }
                }
            }

            using (SolutionEditor ed = new SolutionEditor(mSolution))
            {
                // SaveOnClose is turned off so the sub-editor writes nothing. The files are
                // created only in FormClosing once the solution folder exists.
                ed.SaveOnClose = false;
                if (ed.ShowDialog(this) == System.Windows.Forms.DialogResult.OK)
                {
                    edSolution.Text = mSolution.Name;

                    // The edited description may be RTF or plain text, so it goes to RtfText or
                    // Text depending on what Utils.IsRtf reports.
                    if (DordaTro.Common.Utils.IsRtf(mSolution.Description) )
                        edSolutionDescription.RtfText = mSolution.Description ;
                    else
                        edSolutionDescription.Text = mSolution.Description ;

                    if (mSolution.ActiveConfiguration != null)
                    {
                        String
                            pn = mSolution.ActiveConfiguration.ProviderInvariantName;
                        String
                            cs = mSolution.ActiveConfiguration.ConnectionString;

                        // Same reselect pattern as comboProvider_ButtonClick: the active
                        // configuration's connection string is assigned only after reselection has
                        // rebuilt the builder.
                        comboProvider.SelectedItem = null;

                        foreach (ConnectionFactory f in comboProvider.Properties.Items)
                        {
                            if (String.Compare(f.InvariantName, pn, true) == 0)
                            {
                                comboProvider.SelectedItem = f;
                                break;
                            }
                        }
                        if (this.propConnectionString.SelectedObject != null && this.propConnectionString.SelectedObject is DbConnectionStringBuilder) {
                            DbConnectionStringBuilder 
                                csb = (DbConnectionStringBuilder)propConnectionString.SelectedObject;
                            csb.ConnectionString = cs;
                        }
                    }

                    mSolutionSettingsModified = true;
                }
            }
            
        }

        /// <summary>
        /// Copies the form's name and description into mProject and sets Path with the same rule as
        /// FormClosing. It then lets SolutionProjectEditor edit mProject in place. FormClosing
        /// later sets Name, Description and Path again from the controls, so only what is copied
        /// back into the controls here survives for those three.
        /// </summary>
        private void edProject_ButtonClick(object sender, DevExpress.XtraEditors.Controls.ButtonPressedEventArgs e)
        {
            if (this.checkCreateDirectoryForProject.Checked)
            {
                String
                    pn = ((String)edProject.Text);
                this.mProject.Name = pn;
                this.mProject.Description = this.edProjectDescription.RtfText;

                this.mProject.Path = String.Format("{0}\\{0}.{1}", pn, "pythiaproj");
            }
            else
            {
                this.mProject.Name = edProject.Text;
                this.mProject.Description = this.edProjectDescription.RtfText;
                String
                    pn = ((String)edProject.Text);

                this.mProject.Path = String.Format("{0}.{1}", pn , "pythiaproj");
            }

            using (
                var pjed = new SolutionProjectEditor(this.mProject))
            {
                if (pjed.ShowDialog(this) == System.Windows.Forms.DialogResult.OK)
                {
                    if (DordaTro.Common.Utils.IsRtf(mProject.Description))
                        edProjectDescription.RtfText = mProject.Description;
                    else
                        edProjectDescription.Text = mProject.Description;

                    edProject.Text = mProject.Name;
                }

            }
        }
    
        /// <summary>
        /// One remembered repository folder as stored by XmlStorage, with Path marked as the key
        /// property.
        /// </summary>
        [XmlStorageType]
        class RepositoryItem
        {
            private string 
                path;

            [XmlStoragePropertyAttribute(Key=true)]
            public string Path
            {
                get { return path; }
                set { path = value; }
            }

        }
    }
}
