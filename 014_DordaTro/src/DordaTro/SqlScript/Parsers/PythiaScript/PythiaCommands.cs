using System;
using System.Text;
using System.Collections.Generic;
using System.Data;

using DordaTro.Common;
using Errors;

namespace DordaTro.SqlScript.Parsers.PythiaScript
 {
  ///<summary>Represents the custom error command. Executing the command throws an exception carrying the error message.</summary>
  public class ErrorCommand: SqlPythiaCommand
   {
    ///<summary>Initializes the ErrorCommand class.</summary>
    public ErrorCommand() : base() { }

    public ErrorCommand(string message) : base() { this.Message = message; }

    private string _Message = null;
    ///<summary>Gets or sets the content of the error message.</summary>
    public string Message
     {
      get { return _Message; }
      set {_Message = value; }
     }

    public override void Execute(ScriptExecutionContext context, SqlPythiaScriptCommand command)
     {
      // Executing this command always throws, so the script stops here with the given message.
      throw new ParseException(this.Message);
     }

   }

  ///<summary>Represents the base class for the wait commands.</summary>
  public class WaitCommand: SqlPythiaCommand
   {
    ///<summary>An enumeration of possible object types for the wait command.</summary>
    public enum WaitObject { Event, Table }

    ///<summary>Initializes the WaitCommand class.</summary>
    public WaitCommand() : base() { }

    public WaitCommand(WaitObject waitObject, string name) : base() { this.Object = waitObject; this.Name = name; }

    private WaitObject _Object = WaitObject.Event;
    ///<summary>Gets or sets the type of the object the command waits for.</summary>
    public WaitObject Object
     {
      get { return _Object; }
      set { _Object = value; }
     }

    private string _Name = String.Empty;
    ///<summary>Gets or sets the name of the object the command waits for.</summary>
    public string Name
     {
      get { return _Name; }
      set { _Name = value; }
     }

    public override void Execute(ScriptExecutionContext context, SqlPythiaScriptCommand command)
     {
      switch (this.Object)
       {
        case WaitObject.Table:
         // With no DataSet the table wait is skipped entirely and the command completes at once
         // instead of pausing.
         if (context.DataSet != null)
          {
           while (true)
            {
             if (context.DataSet.Tables.Contains(this.Name)) break;
             // The loop never repeats: it either breaks or throws. Pausing by exception ends this
             // execution, so the wait is presumably re-run later until the table appears.
             throw new ExecutionControl.ScriptPausedException("Waiting for table " + Utils.QuoteString(this.Name, "\""));
            }
          }
         break;
        case WaitObject.Event:
         while (true)
          {
           // Same single-pass pattern as the table case: a missing event pauses the script by
           // throwing. This cast assumes the owner is a SqlPythiaScript and throws
           // InvalidCastException otherwise.
           if (((SqlPythiaScript)(command.Owner)).Events.Contains(this.Name)) break;
           throw new ExecutionControl.ScriptPausedException("Waiting for event " + Utils.QuoteString(this.Name, "\""));
          }
         break;
       }
     }
   }

  ///<summary>Represents the event registration command.</summary>
  public class EventCommand: SqlPythiaCommand
   {
    ///<summary>Initializes the EventCommand class.</summary>
    public EventCommand() : base() { }

    public EventCommand(string name) : base() { this.Name = name; }

    private string _Name = null;
    ///<summary>Gets or sets the name of the registered event.</summary>
    public string Name
     {
      get { return _Name; }
      set { _Name = value; }
     }

    public override void Execute(ScriptExecutionContext context, SqlPythiaScriptCommand command)
     {
      List<string> events = command.Owner.Events;
      // Registration is idempotent: an event already in the list is not added twice, so repeated
      // EventCommands leave one entry.
      if (!events.Contains(this.Name))
        events.Add(this.Name);
     }
   }

  ///<summary>Represents the pragma command.</summary>
  public class PragmaCommand: SqlPythiaCommand
   {
    ///<summary>Initializes the PragmaCommand class.</summary>
    public PragmaCommand() : base() { }

    public PragmaCommand(string name, string value) : base() { this.Name = name; this.Value = value; }

    private string _Name = null;
    ///<summary>Gets or sets the name of the pragma.</summary>
    public string Name
     {
      get { return _Name; }
      set { _Name = value; }
     }

    private string _Value = null;
    ///<summary>Gets or sets the value of the pragma.</summary>
    public string Value
     {
      get { return _Value; }
      set { _Value = value; }
     }

    public override void Execute(ScriptExecutionContext context, SqlPythiaScriptCommand command)
     {
      string name = this.Name == null ? String.Empty : this.Name.ToLowerInvariant();

      switch (name)
       {
        case "commandtimeout":
         {
          int newTimeout = -1;

          // The value is trimmed before parsing, so " 30 " sets a timeout of 30. A non-numeric
          // value leaves parsing false and reaches the throw below.
          if (Int32.TryParse(Utils.TrimString(this.Value), out newTimeout))
           {
            // Zero is accepted here; only negative numbers are rejected. For example "-5" parses
            // but still reaches the exception.
            if (newTimeout >= 0)
             {
              command.Owner.CommandTimeout = newTimeout;
              // This break exits the switch, skipping the throw; every other path through this
              // case throws.
              break;
             }
           }

          throw new Exception("Invalid value for command timeout. Value must be non-negative integer.");
         }

        default:
         throw new Exception(String.Format("Invalid pragma: {0}", this.Name));
       }
     }
   }

  ///<summary>Represents a column definition.</summary>
  public class Column
   {
    ///<summary>Initializes the Column class.</summary>
    public Column() { }

    public Column(string name) { this.Name = name; }

    private string _Name = null;
    ///<summary>Gets or sets the name of the column.</summary>
    public string Name
     {
      get { return _Name; }
      set { _Name = value; }
     }

    ///<summary>Defines the types of columns supported by Pythia.</summary>
    public enum ColumnType {Boolean, Byte, DateTime, Decimal, Double, Int16, Int32, Int64, SByte, Single, String, TimeSpan, UInt16, UInt32, UInt64, Guid, VarBinary}

    private ColumnType _DataType = ColumnType.String;
    ///<summary>Gets or sets the data type of the column.</summary>
    public ColumnType DataType
     {
      get { return _DataType;  }
      set { _DataType = value; }
     }

    /// <summary>
    /// Used only for String and VarBinary columns, as MaxLength and as the size in VARCHAR(n) or
    /// VARBINARY(n). With the default, a String column renders as VARCHAR(30).
    /// </summary>
    private int _DataSize = 30;
    ///<summary>Gets or sets the maximal data size of the column value in characters.</summary>
    public int DataSize
     {
      get { return _DataSize; }
      set { _DataSize = value; }
     }

    private string _Expression = null;
    ///<summary>Gets or sets an expression of a data table's computed column.</summary>
    public string Expression
     {
      get { return _Expression; }
      set { _Expression = value; }
     }

    private bool _DataTableComputedColumn = false;
    ///<summary>Specifies whether the column is a data table's computed column.</summary>
    public bool DataTableComputedColumn
     {
      get { return _DataTableComputedColumn; }
      set { _DataTableComputedColumn = value; }
     }

    ///<summary>Specifies whether the column has to be bound to a data table when it is created.</summary>
    public bool IsBoundToDataTable
     {
      // True when there is no expression, or when the expression is a DataTable computed column. A
      // column with an expression and the flag false is not bound to a DataTable.
      get { return string.IsNullOrEmpty(Expression) || DataTableComputedColumn; }
     }

    private ScriptProperties _Properties = new ScriptProperties();
    ///<summary>Gets the column properties.</summary>
    public ScriptProperties Properties
     {
      get { return _Properties; }
     }

    ///<summary>Sets the properties of a given DataColumn object according to the column properties.</summary>
    public void SetColumnProperties(DataColumn dataColumn)
     {
      dataColumn.ColumnName = this.Name;

      switch (this.DataType)
       {
        case ColumnType.Boolean:
         {
          dataColumn.DataType = typeof(Boolean);
          break;
         }

        case ColumnType.Byte:
         {
          dataColumn.DataType = typeof(Byte);
          break;
         }

        case ColumnType.DateTime:
         {
          dataColumn.DataType = typeof(DateTime);
          break;
         }

        case ColumnType.Decimal:
         {
          dataColumn.DataType = typeof(Decimal);
          break;
         }

        case ColumnType.Double:
         {
          dataColumn.DataType = typeof(Double);
          break;
         }

        case ColumnType.Guid:
         {
          dataColumn.DataType = typeof(Guid);
          break;
         }

        case ColumnType.Int16:
         {
          dataColumn.DataType = typeof(Int16);
          break;
         }

        case ColumnType.Int32:
         {
          dataColumn.DataType = typeof(Int32);
          break;
         }

        case ColumnType.Int64:
         {
          dataColumn.DataType = typeof(Int64);
          break;
         }

        case ColumnType.SByte:
         {
          dataColumn.DataType = typeof(sbyte);
          break;
         }

        case ColumnType.Single:
         {
          dataColumn.DataType = typeof(Single);
          break;
         }

        case ColumnType.String:
         {
          dataColumn.DataType = typeof(String);
          // MaxLength is set only for String and VarBinary; the other types keep the DataColumn
          // default.
          dataColumn.MaxLength = this.DataSize;
          break;
         }

        case ColumnType.TimeSpan:
         {
          dataColumn.DataType = typeof(TimeSpan);
          break;
         }

        case ColumnType.UInt16:
         {
          dataColumn.DataType = typeof(UInt16);
          break;
         }

        case ColumnType.UInt32:
         {
          dataColumn.DataType = typeof(UInt32);
          break;
         }

        case ColumnType.UInt64:
         {
          dataColumn.DataType = typeof(UInt64);
          break;
         }

        case ColumnType.VarBinary:
         {
          dataColumn.DataType = typeof(Byte[]);
          dataColumn.MaxLength = this.DataSize;
          break;
         }

        default:
         // Reached only if DataType holds a value outside the declared enum, for example one cast
         // from an integer.
         throw new Exception("Invalid column type.");
       }

      // The expression is set after DataType because a DataTable expression is evaluated against
      // the column's type. Utils.NullString is applied before assignment rather than passing the
      // raw value.
      dataColumn.Expression = Utils.NullString(this.Expression);
     }

    ///<summary>Returns the column type as the string used to create the column in the database.</summary>
    public string GetColumnTypeAsString()
     {
      switch (this.DataType)
       {
        case ColumnType.Boolean:
         return "BOOLEAN";

        case ColumnType.Byte:
         return "BYTE";

        case ColumnType.DateTime:
         return "DATETIME";

        case ColumnType.Decimal:
         return "DECIMAL";

        case ColumnType.Double:
         return "DOUBLE";

        case ColumnType.Guid:
         return "UNIQUEIDENTIFIER";

        case ColumnType.Int16:
         return "SMALLINTEGER";

        case ColumnType.Int32:
         return "INTEGER";

        case ColumnType.Int64:
         return "BIGINTEGER";

        case ColumnType.SByte:
         return "SBYTE";

        case ColumnType.Single:
         return "FLOAT";

        case ColumnType.String:
         return String.Format("VARCHAR({0})", this.DataSize);

        case ColumnType.TimeSpan:
         return "TIMESPAN";

        case ColumnType.UInt16:
         return "USMALLINTEGER";

        case ColumnType.UInt32:
         return "UINTEGER";

        case ColumnType.UInt64:
         return "UBIGINTEGER";

        case ColumnType.VarBinary:
         return String.Format("VARBINARY({0})", this.DataSize);

        default:
         // Unlike SetColumnProperties, an unknown type yields null here instead of throwing, so
         // ToString would print an empty type.
         return null;
       }
     }

    ///<summary>Returns the column type as the .NET Type object.</summary>
    public Type GetColumnTypeAsNetType()
     {
      switch (this.DataType)
       {
        case ColumnType.Boolean:
         return typeof(Boolean);

        case ColumnType.Byte:
         return typeof(Byte);

        case ColumnType.DateTime:
         return typeof(DateTime);

        case ColumnType.Decimal:
         return typeof(Decimal);

        case ColumnType.Double:
         return typeof(Double);

        case ColumnType.Guid:
         return typeof(Guid);

        case ColumnType.Int16:
         return typeof(Int16);

        case ColumnType.Int32:
         return typeof(Int32);

        case ColumnType.Int64:
         return typeof(Int64);

        case ColumnType.SByte:
         return typeof(SByte);

        case ColumnType.Single:
         return typeof(Single);

        case ColumnType.String:
         return typeof(String);

        case ColumnType.TimeSpan:
         return typeof(TimeSpan);

        case ColumnType.UInt16:
         return typeof(UInt16);

        case ColumnType.UInt32:
         return typeof(UInt32);

        case ColumnType.UInt64:
         return typeof(UInt64);

        case ColumnType.VarBinary:
         return typeof(Byte[]);

        default:
         return null;
       }
     }

    ///<summary>Creates a new DataColumn with properties set to the values of the column.</summary>
    public DataColumn CreateDataColumn()
     {
      // A fresh DataColumn is not yet in any table, so it can be configured freely before being
      // added.
      DataColumn dataColumn = new DataColumn();
      this.SetColumnProperties(dataColumn);
      return dataColumn;  
     }

    ///<summary>Converts the Column object to the corresponding string.</summary>
    public override string ToString()
     {
      StringBuilder s = new StringBuilder();

      // The type string comes from GetColumnTypeAsString, so String and VarBinary columns include
      // their size, for example COLUMN Name VARCHAR(30).
      string type = this.GetColumnTypeAsString();

      s.AppendFormat("COLUMN {0} {1}", Utils.QuoteStringIfNeeded(this.Name, "\"", true), type);

      if (!String.IsNullOrEmpty(this.Expression))
        s.AppendFormat(" {0} {1}", this.DataTableComputedColumn ? "EQUALS" : "AS", Utils.QuoteString(this.Expression, "'"));

      if (this.Properties.Count > 0)
       {
        StringBuilder propStr = new StringBuilder();

        foreach (Property p in this.Properties)
         {
          // A separator goes before every property except the first, giving "a = 'x', b = 'y'".
          if (propStr.Length > 0) propStr.Append(", ");
          // Property.ToString does not quote the name, while this rendering quotes both name and
          // value when needed, so the two outputs can differ.
          propStr.AppendFormat("{0} = {1}", Utils.QuoteStringIfNeeded(p.Name, "\"", true), Utils.QuoteStringIfNeeded(p.Value, "'", true));
         }

        s.Append(" WITH "); s.Append(propStr.ToString());
       }

      return s.ToString();
     }

   }

  ///<summary>Represents a named property with a value.</summary>
  public class Property
   {
    ///<summary>Initializes the Property class.</summary>
    public Property() { }

    public Property(string name, string value) { this.Name = name; this.Value = value; }

    private string _Name = null;
    ///<summary>Gets or sets the name of the property.</summary>
    public string Name
     {
      get { return _Name; }
      set { _Name = value; }
     }

    private string _Value = null;
    ///<summary>Gets or sets the value of the property.</summary>
    public string Value
     {
      get { return _Value; }
      set { _Value = value; }
     }

    ///<summary>Returns a string representation of the Property object.</summary>
    public override string ToString()
     {
      return String.Format("{0} = {1}", this.Name, Utils.QuoteStringIfNeeded(this.Value, "'", true));
     }

   }

  ///<summary>Represents the constraint (keys) in SQL DML statements.</summary>
  public class Constraint
   {
    public Constraint(string name) { this.Name = name; }

    private string _Name = null;
    public string Name
     {
      get { return _Name; }
      set { _Name = value; }
     }

    private object _KeyObject = null;
    public object KeyObject
     {
      get { return _KeyObject; }
      set { _KeyObject = value; }
     }

    ///<summary>Performs the conversion between the PythiaScript.Constraint structure and System.Data.Constraint object. It is used to create SQL constraints.</summary>
    ///<exception cref="System.Exception"/>
    public System.Data.Constraint CreateConstraint(DataTable table)
     {
      // Only UniqueKey and ForeignKey objects are accepted; a null KeyObject fails both checks and
      // reaches the exception. The message lists PRIMARY KEY, so a primary key must be carried by
      // a UniqueKey.
      if (KeyObject is UniqueKey)
       {
        return ((UniqueKey)KeyObject).CreateConstraint(table, this.Name);
       }
      else if (KeyObject is ForeignKey)
       {
        return ((ForeignKey)KeyObject).CreateConstraint(table, this.Name);
       }
      else
       {
        throw new Exception("Invalid constraint type. Must be UNIQUE, PRIMARY KEY or FOREIGN KEY.");
       }
     }
   }
 }
