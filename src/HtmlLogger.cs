using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.IO;
using System.Xml;
using System.Windows.Forms;

namespace SmartBackup
  {
  public class HtmlLogger
    {
    private static readonly string LOGHISTORY = "LogHistory";
    private static readonly string INSTANCES = "Instances";

    private static List<string> _AllLoggers = new List<string>();

    private static XmlDocument _LogContent;
    private static XmlElement LogDIV;
    private static XmlElement GroupDIV;

    // Instance variables

    public LogLevels Loglevel
      {
      get
        {
        return _CurrentLogLevel;
        }
      set
        {
        _CurrentLogLevel = value;
        }
      }

    private string _InstanceCode;
    private string _InstanceDescription;
    private LogLevels _CurrentLogLevel = LogLevels.ERROR;

    // Class variables

    private static string _LogPath = PathOf(System.Reflection.Assembly.GetCallingAssembly().Location) + @"Logfiles\";
    public static string LogPath
      {
      get
        {
        return _LogPath;
        }
      set
        {
        _LogPath = PathOf(value);
        FindAndLoadLogFile();
        }
      }

    private static string _LogFilePrefix = "HtmlLogger";
    public static string LogFilePrefix
      {
      get
        {
        return _LogFilePrefix;
        }
      set
        {
        _LogFilePrefix = value;
        FindAndLoadLogFile();
        }
      }

    public static string FullLogFilePath
      {
      get
        {
        // The name carries the current second, as "<prefix> yyyyMMddHHmmss.htm", so a file is
        // found again only within the second it was written.
        return HtmlLogger._LogPath + HtmlLogger._LogFilePrefix + " " + DateTime.Now.ToString("yyyyMMddHHmmss") + ".htm";
        }
      }

    /// <summary>
    /// Cuts after the last backslash: "C:\a\b.exe" gives "C:\a\". A folder without a trailing
    /// backslash loses its last segment.
    /// </summary>
    private static string PathOf(string p_Filename)
      {
      string _Path = p_Filename.Substring(0, p_Filename.LastIndexOf(@"\") + 1);
      return _Path != "" ? _Path : p_Filename;
      }



    private static string GetHtmlColorForLevel(LogLevels p_Level)
      {
      switch (p_Level)
        {
        case LogLevels.ERROR: return "#FF0000";
        case LogLevels.WARN: return "#FF00FF";
        case LogLevels.INFO: return "#FFFF00";
        case LogLevels.DEBUG: return "#FFFFFF";
        default: return "#A0A0A0";
        }
      }

    public static HtmlLogger CreateHtmlLogger(string p_InstanceName)
      {
      // Codes become CSS classes and element ids on the page, so duplicates and the two reserved
      // DIV ids get null; names are never released.
      if (_AllLoggers.Contains(p_InstanceName) || p_InstanceName == LOGHISTORY || p_InstanceName == INSTANCES)
        return null;
      else
        {
        _AllLoggers.Add(p_InstanceName);
        return new HtmlLogger(p_InstanceName);
        }
      }

    private HtmlLogger(string p_InstanceName)
      {
      _InstanceCode = p_InstanceName;
      _InstanceDescription = InstanceDescriptions.GetInstanceDescription(_InstanceCode);

      // All loggers share one static document; only the first builds it.
      if (HtmlLogger._LogContent == null)
        {
        HtmlLogger._LogContent = new XmlDocument();
        XmlElement _HTML = HtmlLogger._LogContent.CreateElement("HTML");
        {
          XmlElement _HEAD = HtmlLogger._LogContent.CreateElement("HEAD");
          XmlElement _STYLE = HtmlLogger._LogContent.CreateElement("STYLE");
          XmlElement _SCRIPT = HtmlLogger._LogContent.CreateElement("SCRIPT");
          XmlElement _BODY = HtmlLogger._LogContent.CreateElement("BODY");
          {
            GroupDIV = HtmlLogger._LogContent.CreateElement("DIV");
            LogDIV = HtmlLogger._LogContent.CreateElement("DIV");

            // Toggle matches these rules by the text right after the dot, so it can hide only
            // groups listed here, and a code that prefixes another toggles both.
            _STYLE.InnerXml =
            "\r\n" +
            ".SmartBackup {visible:visible}\r\n" +
            ".Copied {visible:visible}\r\n" +
            ".Skipped {visible:visible}\r\n" +
            ".Deleted {visible:visible}\r\n" +
            ".debug {color:" + GetHtmlColorForLevel(LogLevels.DEBUG) + "}\r\n" +
            ".info {color:" + GetHtmlColorForLevel(LogLevels.INFO) + "}\r\n" +
            ".warn {color:" + GetHtmlColorForLevel(LogLevels.WARN) + "}\r\n" +
            ".error {color:" + GetHtmlColorForLevel(LogLevels.ERROR) + "}\r\n";

            _SCRIPT.SetAttribute("language", "JavaScript");
            _SCRIPT.SetAttribute("type", "text/javascript");
            // The script sits in an XML comment so InnerXml accepts the '<' in the loop; it must
            // not contain "--". Hidden rules also get absolute position so they take no space.
            _SCRIPT.InnerXml =
@"<!--
function Toggle(ClassName)
{
  var CollapseSymbol = '';
  
  for (ix = 0; ix < document.styleSheets[0].cssRules.length; ix++)
  {
    if (document.styleSheets[0].cssRules[ix].cssText.substr(1, ClassName.length) == ClassName)
    {
      if (document.styleSheets[0].cssRules[ix].style.visibility == '' ||
          document.styleSheets[0].cssRules[ix].style.visibility == 'visible')
      {
        document.styleSheets[0].cssRules[ix].style.visibility = 'hidden';
        document.styleSheets[0].cssRules[ix].style.position = 'absolute';
        CollapseSymbol = '+';
      }
      else
      {
        document.styleSheets[0].cssRules[ix].style.visibility = 'visible';
        document.styleSheets[0].cssRules[ix].style.position = 'static';
        CollapseSymbol = '-';
      }
    }
  }
  GroupElement = document.getElementById(ClassName);
  if (GroupElement)
    GroupElement.innerHTML = CollapseSymbol;
}
-->";

            // The page is built and reloaded as XML, so markup here must be well-formed, e.g.
            // self-closed META.
            _HEAD.InnerXml = @"<META http-equiv=""Content-Type"" content=""text/html; charset=iso-8859-1""/>";
            _BODY.SetAttribute("bgcolor", "#000000");
            GroupDIV.SetAttribute("id", INSTANCES);
            LogDIV.SetAttribute("id", LOGHISTORY);
            GroupDIV.InnerXml = @"<font color=""#A0A0A0""><h2>Ereignisse sichtbar und unsichtbar machen</h2></font>";
            LogDIV.InnerXml = @"<font color=""#A0A0A0""><h2>Log</h2></font>";

            _HEAD.AppendChild(_STYLE);
            _HEAD.AppendChild(_SCRIPT);

            _BODY.AppendChild(GroupDIV);
            _BODY.AppendChild(LogDIV);

            _HTML.AppendChild(_HEAD);
            _HTML.AppendChild(_BODY);
            }
          }
        HtmlLogger._LogContent.AppendChild(_HTML);

        FindAndLoadLogFile();
        }
      AddInstance();
      }

    private void AddInstance()
      {
      if (GroupDIV == null)
        return;
      if (GroupDIV.SelectSingleNode("A/span[@id='" + _InstanceCode + "']") != null)
        return;

      XmlElement _A = _LogContent.CreateElement("A");
      {
        _A.SetAttribute("href", "javascript:Toggle('" + _InstanceCode + "')");
        // The span id equals the instance code; Toggle writes + or - into it.
        _A.InnerXml = "<span id=\""+ _InstanceCode + "\">-</span> " + this._InstanceDescription;
        GroupDIV.AppendChild(_A);
      }

      XmlElement _BR = _LogContent.CreateElement("BR");
        GroupDIV.AppendChild(_BR);
      }


    private static void FindAndLoadLogFile()
      {
      if (_LogContent == null)
        return;
      if (!File.Exists(HtmlLogger.FullLogFilePath))
        return;
      try
        {
        XmlTextReader _XmlReader;
        _XmlReader = new XmlTextReader(HtmlLogger.FullLogFilePath);
        // No resolver, so DTD or external references in the file are not fetched.
        _XmlReader.XmlResolver = null;
        // The file is parsed into a new document first, so a read or parse error (which is ignored)
        // leaves the shared document as it was; else it replaces the shared document's content and
        // the DIV references are re-pointed.
        XmlDocument _Loaded = new XmlDocument();
        _Loaded.Load(_XmlReader);
        HtmlLogger._LogContent.Load(new XmlNodeReader(_Loaded));
        _XmlReader.Close();

        XmlNode _Node = HtmlLogger._LogContent.SelectSingleNode("/HTML/BODY/DIV[@id='" + INSTANCES + "']");
        if (_Node != null)
          HtmlLogger.GroupDIV = (XmlElement)_Node;
        _Node = HtmlLogger._LogContent.SelectSingleNode("/HTML/BODY/DIV[@id='" + LOGHISTORY + "']");
        if (_Node != null)
          HtmlLogger.LogDIV = (XmlElement) _Node;
        }
      catch
        {

        }
      }


    public static void Clear()
      {
      if (LogDIV == null)
        return;
      // Group links stay; only log lines are removed.
      LogDIV.InnerXml = @"<font color=""#A0A0A0""><h2>Log</h2></font>";
      }

    public void Log(string p_Message, LogLevels p_MessageLevel)
      {
      if (HtmlLogger.LogDIV == null)
        return;
      // Levels whose numeric value exceeds this logger's level are dropped; the default is ERROR.
      if (p_MessageLevel > this._CurrentLogLevel)
        return;
      string _MessageCode;
      string _MessageClass;
      switch (p_MessageLevel)
        {
        case LogLevels.DEBUG :
          _MessageCode = "DEB";
          _MessageClass = "debug";
          break;
        case LogLevels.INFO:
          _MessageCode = "INF";
          _MessageClass = "info";
          break;
        case LogLevels.WARN:
          _MessageCode = "WAR";
          _MessageClass = "warn";
          break;
        case LogLevels.ERROR:
          _MessageCode = "ERR";
          _MessageClass = "error";
          break;
        default:
          _MessageCode = "";
          _MessageClass = "";
          break;
        }
      XmlElement _DIV = HtmlLogger._LogContent.CreateElement("div");
      {
        // Both classes apply: the instance code lets Toggle hide the line, the severity sets its
        // colour.
        _DIV.SetAttribute("class", _InstanceCode + " " + _MessageClass);
        // InnerText escapes the message, so markup in it shows as text.
        _DIV.InnerText = DateTime.Now.ToString("yyyy.MM.dd HH:mm:ss.fff") + " " + _MessageCode + ": " + _InstanceDescription + "> " + p_Message;
        HtmlLogger.LogDIV.AppendChild(_DIV);
        }
      }

    public bool WriteLog()
      {
      // Nothing is written before the first logger exists; any write failure yields false.
      if (HtmlLogger._LogContent == null)
        return false;
      try
        {
        Directory.CreateDirectory(Path.GetDirectoryName(HtmlLogger.FullLogFilePath));
        XmlTextWriter _XmlWriter = new XmlTextWriter(HtmlLogger.FullLogFilePath, Encoding.Unicode);
        {
          _XmlWriter.Formatting = Formatting.Indented;
          _XmlWriter.IndentChar = ' ';
          HtmlLogger._LogContent.Save(_XmlWriter);
          _XmlWriter.Flush();
          _XmlWriter.Close();
          }
        return true;
        }
      catch
        {
        return false;
        }
      }

    public string Content
      {
      get { return HtmlLogger._LogContent.OuterXml; }
      }
    }
  }
