// Stand-in for the Welmeren library (the maker's shared library): an INI file of sections and Key=Value lines.
using System.Collections.Generic;
using System.IO;
using System.Text;

namespace Welmeren
{
    public class CIniElement
    {
        public CIniElement(string p_Name, string p_Value)
        {
            Name = p_Name;
            Value = p_Value;
        }

        public string Name { get; private set; }
        public string Value { get; set; }

        /// <summary>The value as a whole number, 0 when it is none.</summary>
        public int IntValue
        {
            get
            {
                int Result;
                return int.TryParse(Value, out Result) ? Result : 0;
            }
            set { Value = value.ToString(); }
        }
    }

    public class CIniSection
    {
        private readonly List<CIniElement> _Elements = new List<CIniElement>();

        public CIniSection(string p_Name)
        {
            Name = p_Name;
        }

        public string Name { get; private set; }

        internal List<CIniElement> Elements
        {
            get { return _Elements; }
        }

        /// <summary>The element of that name, created empty when missing.</summary>
        public CIniElement this[string p_Name]
        {
            get
            {
                CIniElement Element = _Elements.Find(E => E.Name == p_Name);
                if (Element == null)
                {
                    Element = new CIniElement(p_Name, "");
                    _Elements.Add(Element);
                }
                return Element;
            }
        }

        public void AddElement(string p_Name, string p_Value)
        {
            this[p_Name].Value = p_Value;
        }

        public void AddElement(string p_Name, int p_Value)
        {
            this[p_Name].IntValue = p_Value;
        }
    }

    public class CIniManager
    {
        private readonly List<CIniSection> _Sections = new List<CIniSection>();

        public CIniManager(string p_FileName)
        {
            IniFileName = Path.GetFullPath(p_FileName);
            if (!File.Exists(IniFileName))
                return;

            CIniSection Section = null;
            foreach (string Line in File.ReadAllLines(IniFileName, Encoding.UTF8))
            {
                if (Line.StartsWith("[") && Line.EndsWith("]"))
                    Section = AddSection(Line.Substring(1, Line.Length - 2));
                else if (Section != null && Line.Contains("="))
                    Section.AddElement(Line.Substring(0, Line.IndexOf('=')), Line.Substring(Line.IndexOf('=') + 1));
            }
        }

        public string IniFileName { get; private set; }

        public int CountSections
        {
            get { return _Sections.Count; }
        }

        /// <summary>The section of that name, created when missing.</summary>
        public CIniSection this[string p_Name]
        {
            get { return AddSection(p_Name); }
        }

        public CIniSection this[int p_Index]
        {
            get { return _Sections[p_Index]; }
        }

        public CIniSection AddSection(string p_Name)
        {
            CIniSection Section = _Sections.Find(S => S.Name == p_Name);
            if (Section == null)
            {
                Section = new CIniSection(p_Name);
                _Sections.Add(Section);
            }
            return Section;
        }

        public void RemoveSection(string p_Name)
        {
            _Sections.RemoveAll(S => S.Name == p_Name);
        }

        public void Save()
        {
            StringBuilder Text = new StringBuilder();
            foreach (CIniSection Section in _Sections)
            {
                Text.AppendLine("[" + Section.Name + "]");
                foreach (CIniElement Element in Section.Elements)
                    Text.AppendLine(Element.Name + "=" + Element.Value);
            }
            File.WriteAllText(IniFileName, Text.ToString(), new UTF8Encoding(false));
        }

        /// <summary>Renames the file within its folder; false when that fails.</summary>
        public bool Rename(string p_NewFileName)
        {
            string NewName = Tools.PathOf(IniFileName) + p_NewFileName;
            try
            {
                File.Move(IniFileName, NewName);
            }
            catch (System.Exception)
            {
                return false;
            }
            IniFileName = NewName;
            return true;
        }
    }
}
