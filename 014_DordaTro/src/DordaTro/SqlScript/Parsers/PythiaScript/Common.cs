/*
 * Two small data holders for a script parser. ForeignKeyAction pairs a key event (update, delete
 * or accept) with a System.Data Rule. DropTableObject records what kind of table item to drop and
 * its name.
 */
using System;
using System.Data;

namespace DordaTro.SqlScript.Parsers.PythiaScript
{
    public class ForeignKeyAction
    {
        public enum KeyAction
        {
            Update,
            Delete,
            Accept
        }

        KeyAction action;
        /// <summary>
        /// Uses the System.Data Rule enum, so it holds values such as Cascade or SetNull.
        /// </summary>
        Rule rule;

        public KeyAction Action
        {
            get { return action; }
            set { action = value; }
        }

        public Rule Rule
        {
            get { return rule; }
            set { rule = value; }
        }
    }

    public class DropTableObject
    {
        public enum DropObjectType
        {
            Column,
            Constraint,
            FormatCondition
        }

        DropObjectType type;
        string name;

        /// <summary>
        /// Neither argument is checked, so a null name is stored as given.
        /// </summary>
        public DropTableObject(DropObjectType type, string name)
        {
            this.type = type;
            this.name = name;
        }

        public DropObjectType ObjecType
        {
            get { return type; }
            set { type = value; }
        }

        public string Name
        {
            get { return name; }
            set { name = value; }
        }
    }
}
