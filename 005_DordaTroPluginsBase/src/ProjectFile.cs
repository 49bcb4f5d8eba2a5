/*
 * Models a project's files and folders and keeps them in step with the disk. BaseProjectFile holds
 * a key, a name and an optional template, and resolves its disk path through its owning project.
 * It creates a file from the template or as an empty file, and writes content either into a
 * container or into a plain file. It renames by moving the file and its container, restoring the
 * name if a move throws. ProjectFile uses its name as the path inside the project, and
 * ProjectDirectoryCollection builds its folder entries from those names.
 */
using System;
using DordaTro.Common;
using DordaTro.DataStorage;
using DordaTro.Dialogs;
using System.IO;
using Ionic.Zip;

namespace DordaTro.Plugins.Base
{
	public abstract class BaseProjectFile : IObjectPath
	{
		protected BaseProjectFile()
		{
			// The ID is the file's storage key, so every new file needs its own.
			_ID = Guid.NewGuid();
		}

		#region Properties
		private Guid _ID;

		[XmlStorageProperty(Key = true)]
		public Guid ID
		{
			get
			{
				return _ID;
			}
			set
			{
				_ID = value;
			}
		}

		public abstract Project Project { get; }

		private string _Name;

		[XmlStorageProperty]
		public string Name
		{
			get
			{
				return _Name;
			}
			set
			{
				_Name = value;
			}
		}

		public abstract string FileName
		{
			get;
		}

		private string _TemplateName;

		[XmlStorageProperty]
		public string TemplateName
		{
			get
			{
				return _TemplateName;
			}
			set
			{
				_TemplateName = value;

				// Clearing Template first detaches the old template from this file. If no template
				// has the name, Template stays null but the name is kept.
				Template = null;

				if (!string.IsNullOrEmpty(_TemplateName))
					Template = ItemTemplate.FindTemplateByName(_TemplateName);
			}
		}

		private ItemTemplate _Template;

		[XmlStorageProperty(Priority = 60)]
		public ItemTemplate Template
		{
			get
			{
				return _Template;
			}
			// Keeps a two-way link: the previous template's File is cleared before the new one
			// points back here. The name field is written directly so the TemplateName setter's
			// lookup does not run again. Assigning null leaves TemplateName unchanged.
			set
			{
				if (_Template != null)
				{
					_Template.File = null;
				}

				_Template = value;

				if (_Template != null)
				{
					_TemplateName = _Template.Name;
					_Template.File = this;
				}
			}
		}

		private Project _DetailsProject;
		public Project DetailsProject
		{
			get { return _DetailsProject; }
			set { _DetailsProject = value; }
		}

		#endregion

		public abstract bool IsNameValid(string name);

		#region IObjectPath Members
		/// <summary>
		/// Without a project, the bare FileName comes back, which is then a relative path.
		/// </summary>
		public virtual string GetFullPath()
		{
			Project project = Project;
			if (project == null)
				return FileName;

			return project.GetFilePath(FileName);
		}
		#endregion

		/// <summary>
		/// A path that ZipUtils treats as a container gets an entry added with no stream. Otherwise
		/// missing folders are created first, and a zero-length file is written and closed at once.
		/// </summary>
		protected void CreateEmptyFile(string filePath)
		{
			if (ZipUtils.IsContainer(filePath))
			{
				ZipUtils.AddToZip(filePath, null);
			}
			else
			{
				string dir = Path.GetDirectoryName(filePath);

				Utils.ForceDirectories(dir);

				Stream stream = File.Create(filePath);
				stream.Close();
			}
		}

		/// <summary>
		/// When no template is attached, one found by name is used for this call only and is not
		/// attached to the file. With no template at all, an empty file is created.
		/// </summary>
		public void CreateNewFile()
		{
			string filePath = GetFullPath();
			ItemTemplate template = _Template;

			if (template == null && ! string.IsNullOrEmpty(_TemplateName))
				template = ItemTemplate.FindTemplateByName(_TemplateName);

			if (template != null)
				template.CreateNewFile(filePath);
			else
				CreateEmptyFile(filePath);
		}

		public void UpdateFileContent(string filePath, Stream stream)
		{
			if (ZipUtils.IsContainer(filePath))
			{
				ZipUtils.UpdateContent(filePath, stream);
			}
			else
			{
				// FileMode.Create truncates any existing file, so it holds only what is copied
				// from the stream.
				using (FileStream fileStream = new FileStream(filePath, FileMode.Create))
					Utils.CopyStream(stream, fileStream);
			}
		}

		public void AssignTemplate(ItemTemplate template)
		{
			Template = template;
		}

		#region Rename

		/// <summary>
		/// Both paths come from GetFullPath, taken before and after Name changes, so the move
		/// follows the new name. A container already at the target is backed up before the old one
		/// moves. If any step throws, Name is restored, but a move that already happened is not
		/// reversed here.
		/// </summary>
		public virtual void UpdateNodePath(string newPath)
		{
			if (!IsNameValid(newPath))
				throw new Exception("New name is not valid.");

			string oldName = Name;

			string oldFile = GetFullPath();

			Name = newPath;

			string newFile = GetFullPath();

			try
			{
				string newDir = Path.GetDirectoryName(newFile);

				Utils.ForceDirectories(newDir);

				if (File.Exists(oldFile)) 
					File.Move(oldFile, newFile);

				// For example, docs/a.txt gives docs/a with Project.ContainerExtension in place of
				// .txt.
				string oldZip = Path.ChangeExtension(oldFile, Project.ContainerExtension);
				string newZip = Path.ChangeExtension(newFile, Project.ContainerExtension);

				if (File.Exists(newZip))
					Utils.BackupFile(newZip, true);

				if (File.Exists(oldZip))
					File.Move(oldZip, newZip);
			}
			catch (Exception)
			{
				Name = oldName;
				throw;
			}
		}

		#endregion

		public virtual string GetContainerPath()
		{
			return null;
		}

		/// <summary>
		/// Builds the container protocol, then the container path, then '&gt;', then the contained
		/// project file name. With the base GetContainerPath the path part is empty, since
		/// string.Format writes null as nothing.
		/// </summary>
		public virtual string GetContainedProjectPath()
		{
			string zipFilePath = GetContainerPath();
			return string.Format("{0}{1}>{2}", Project.ContainerProtocol, zipFilePath, Project.ContainedProjectFileName);
		}
	}

	[XmlStorageType(RootNodeName = "Project", ListNodeName = "Files", ItemNodeName = "File")]
	public class ProjectFile : BaseProjectFile, IOwnedType<Project>
	{
		#region Properties
		/// <summary>
		/// Name is the path relative to the project, so the two values are always equal.
		/// </summary>
		public override string FileName
		{
			get
			{
				return Name;
			}
		}

		/// <summary>
		/// Set only through the explicit IOwnedType&lt;Project&gt;.Owner; the public Project
		/// property is read-only.
		/// </summary>
		private Project _Project;

		Project IOwnedType<Project>.Owner
		{
			get
			{
				return _Project;
			}
			set
			{
				_Project = value;
			}
		}

		public override Project Project
		{
			get
			{
				return _Project;
			}
		}

		/// <summary>Gets the folder part of the file name, as UpdateDirectories lists it.</summary>
		public string NormalizedDirectory
		{
			get { return Path.GetDirectoryName(FileName); }
		}

		#endregion

		/// <summary>
		/// Rejects null, empty, and any character from Path.GetInvalidPathChars. Separators pass,
		/// so a name like sub/a.txt is valid and places the file in a folder.
		/// </summary>
		public override bool IsNameValid(string name)
		{
			char[] invalidPathChars;

			if (string.IsNullOrEmpty(name))
				return false;
			else
				invalidPathChars = Path.GetInvalidPathChars();

			if (invalidPathChars == null)
				return true;

			string s = name;

			for (int i = 0; i < s.Length; i++)
			{
				char c = s[i];
				if (Array.IndexOf(invalidPathChars, c) >=  0)
					return false;
			}

			return true;
		}

		#region Rename

		/// <summary>
		/// Captures the old container path before the base rename changes Name. Afterwards, a
		/// container still left at the old path is moved here.
		/// </summary>
		public override void UpdateNodePath(string newPath)
		{
			string oldFile = GetFullPath();

			if (oldFile != null) 
				oldFile = Path.ChangeExtension(oldFile, Project.ContainerExtension);

			base.UpdateNodePath(newPath);

			string newFile = GetFullPath();

			if (newFile != null) 
				newFile = Path.ChangeExtension(newFile, Project.ContainerExtension);

			// The base rename normally moved the container already; only a leftover one moves here.
			if (File.Exists(oldFile) && File.Exists(newFile))
				Utils.BackupFile(newFile, true);

			if (File.Exists(oldFile))
				File.Move(oldFile, newFile);
		}

		#endregion

		/// <summary>
		/// A file that is itself a container has no separate one and yields null. Otherwise the
		/// container shares the file's path, with Project.ContainerExtension as its extension.
		/// </summary>
		public override string GetContainerPath()
		{
			string file;

			file = GetFullPath();

			if (ZipUtils.IsContainer(file))
				return null;

			string zip = Path.ChangeExtension(file, Project.ContainerExtension);
			return zip;
		}
	}

	public class ProjectDirectoryCollection : OwnedCollection<Project, ProjectDirectory>
	{

		internal ProjectDirectoryCollection(Project project)
			: base(project)
		{
		}

		#region Properties
		/// <summary>
		/// Linear search that ignores case; returns null when absent, and the first match if names
		/// repeat.
		/// </summary>
		public ProjectDirectory this[string name]
		{
			get
			{
				foreach (ProjectDirectory dir in this)
				{
					if (string.Compare(dir.Name, name, true) == 0)
						return dir;
				}
				return null;
			}
		}

		#endregion Properties

		/// <summary>
		/// A null or empty folder stands for the project root, which always counts as present.
		/// </summary>
		public bool ContainsDirectory(string dir)
		{
			if (string.IsNullOrEmpty(dir))
				return true;

			return (this[dir] != null);
		}

		/// <summary>
		/// Adds one entry for each folder named in a file path that is not yet listed. Only each
		/// file's immediate folder is added, not its parent folders, and entries are never removed.
		/// </summary>
		public void UpdateDirectories()
		{
			Project project = base.Owner;
			foreach (ProjectFile file in project.Files)
			{
				string fileName = file.FileName;

				string dirName = Path.GetDirectoryName(fileName);

				if (! string.IsNullOrEmpty(dirName) && this[dirName] == null)
					Add(new ProjectDirectory(dirName));
			}
		}
	}

	[XmlStorageType(RootNodeName = "Project", ListNodeName = "Directories", ItemNodeName = "Directory")]
	public class ProjectDirectory : IOwnedType<Project>
	{
		public ProjectDirectory()
		{
			_ID = Guid.NewGuid();
		}

		/// <summary>
		/// The name is not checked against existing entries; callers such as UpdateDirectories look
		/// it up first.
		/// </summary>
		public ProjectDirectory(string name)
			: this()
		{
			_Name = name;
		}

		#region Properties
		private Project _Project;

		private Guid _ID;

		[XmlStorageProperty(Key = true)]
		public Guid ID
		{
			get { return _ID; }
			set { _ID = value; }
		}


		private string _Name;

		[XmlStorageProperty]
		public string Name
		{
			get { return _Name; }
			set { _Name = value; }
		}

		#endregion

		Project IOwnedType<Project>.Owner
		{
			get
			{
				return _Project;
			}
			set
			{
				_Project = value;
			}
		}
		public Project Project
		{
			get
			{
				return _Project;
			}
		}
	}
}
