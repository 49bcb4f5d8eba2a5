/*
 * Keeps named parameter sets as child elements under a fixed Parameters path in an XML file in the
 * application data folder. Each instance maps to one child element found by its Name.
 * Single-object Load and Save each reread the file, and Save also writes it back whole.
 * LoadAllParameters gathers the shared list plus every template's parameters and fills them from
 * one document, and SaveAllParameters writes a given list back in one pass. A missing or
 * unparsable file yields a fresh document in which the Parameters path is requested with the
 * create flag set.
 */
#region

using System;
using System.Collections.Generic;
using System.IO;
using System.Xml;
using System.ComponentModel;
using System.Windows.Forms;
using DordaTro.Common;
using DordaTro.DataStorage;

#endregion

namespace DordaTro.Plugins.Base
{

  [XmlStorageType]
  public abstract class ParametersObject : IXmlCustomStorage
  {
    #region CONST

    private const string ParametersFileName = @"Parameters.xml";

    private const string RootNodeName = @"SqlPythia";
    private const string ParametersNodeName = @"SqlPythia/Parameters";
    #endregion

    #region VARFIELD

    /// <summary>
    /// Static, shared registry that LoadAllParameters always places first in its result, ahead of
    /// template parameters.
    /// </summary>
    public static List<ParametersObject> CommonParameters = new List<ParametersObject>();

    #endregion

    #region Name
    /// <summary>
    /// Name is both the storage key and the child element name under the Parameters path, so two
    /// objects with the same Name read and write one element.
    /// </summary>
    [XmlStorageProperty(Key = true)]
    [Browsable(false)]
    public abstract string Name { get; }
    #endregion

    [Browsable(false)]
    public virtual string DisplayName => Name;

    #region LoadSave
    public virtual void Load(XmlElement node)
    {
			XmlStorage.XmlToObject(node, this);
    }

    public virtual void Save(XmlElement node)
    {
      // Removing all attributes and children first keeps values from an earlier save from
      // surviving next to the newly written ones.
      node.RemoveAll();
			XmlStorage.ObjectToXml(this, node);
    }

    public static XmlDocument LoadDocument()
    {
      string path;
      return LoadDocument(out path);
    }

    public static XmlDocument LoadDocument(out string path)
    {
	    var doc = new XmlDocument();
	    path = Parameters.ApplicationDataFolder;
	    path = Path.Combine(path, ParametersFileName);
	    if (File.Exists(path))
	    {
		    try
		    {
			    // A null resolver keeps Load from fetching any external resources the file refers
			    // to.
			    doc.XmlResolver = null;
			    doc.Load(path);
			    return doc;
		    }
		    catch (Exception)
		    {
			    // A file that fails to parse is dropped in favour of an empty document, so callers
			    // still get a usable one.
			    doc = new XmlDocument();
		    }
	    }
	    XmlStorage.FindChildElement(doc, ParametersNodeName, true);
	    return doc;
    }

    public virtual void Clear()
    {
    }

    public virtual void Load()
    {
      // Clear runs before any early return, so when the file has no element for this Name the
      // object is left cleared rather than holding old values.
      Clear();

      string path;
      var doc = LoadDocument(out path);
      if (doc == null)
        return;

      var MyParameters = XmlStorage.FindChildElement(doc, ParametersNodeName, false);
      if (MyParameters == null)
        return;

      var parameters = XmlStorage.FindChildElement(MyParameters, Name, false);
      if (parameters == null)
        return;

      Load(parameters);
    }

		public virtual void Save()
		{
			string path;
			var doc = LoadDocument(out path);

			var myParameters = (XmlElement) XmlStorage.FindChildElement(doc, ParametersNodeName, true);
			XmlElement parameters = XmlStorage.FindChildElement(myParameters, Name, true);

			Save(parameters);

			// The whole document is rewritten, and because it was just reread from disk, elements
			// of other objects are kept.
			Utils.SaveXmlDocument(doc, path);
		}

		public static IList<ParametersObject> LoadAllParameters()
    {
      var result = new List<ParametersObject>();

      result.AddRange(CommonParameters);

      var templates = ItemTemplate.ListTemplates();
      foreach (var template in templates)
      {
        var parameters = template.ListParameters();
        result.AddRange(parameters);
      }

      var document = LoadDocument();
      foreach (var parameter in result)
      {
        var parsElement = XmlStorage.FindChildElement(document, ParametersNodeName, false);
        if (parsElement != null)
        {
          var pathElement = XmlStorage.FindChildElement(parsElement, parameter.Name, false);
          // Objects without a stored element are not loaded and keep their current values.
          if (pathElement != null) parameter.Load(pathElement);
        }
      }

      return result;
    }

    public static void SaveAllParameters(IList<ParametersObject> parameters)
    {
      string path;
      var doc = LoadDocument(out path);
      // A file whose root element has another name is backed up and replaced by a new document
      // instead of being merged into.
      if (doc.DocumentElement != null && doc.DocumentElement.Name != RootNodeName)
      {
        Utils.BackupFile(path);
        doc = new XmlDocument();
      }

      foreach (var parameter in parameters)
      {
        var parsElement = (XmlElement)XmlStorage.FindChildElement(doc, ParametersNodeName, true);
        if (parsElement != null)
        {
          var pathElement = XmlStorage.FindChildElement(parsElement, parameter.Name, true);
          if (pathElement != null) parameter.Save(pathElement);
        }
      }

      Utils.SaveXmlDocument(doc, path);
    }
    #endregion

    #region Event

    public virtual void BeforeLoad(XmlElement element)
    {

    }

    public virtual void AfterLoad(XmlElement element)
    {

    }

    #endregion

    public virtual void PrepareForEditing()
    {

    }

    public virtual void ApplyParameters()
    {

    }
  }
}
