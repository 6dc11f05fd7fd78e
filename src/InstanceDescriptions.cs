namespace SmartBackup
{
  public static class InstanceDescriptions
    {
    /// <summary>
    /// Unknown codes come back unchanged and are shown as they are.
    /// </summary>
    public static string GetInstanceDescription (string _InstanceCode)
      {
      switch (_InstanceCode)
        {
        case "Copied": return "Kopiert";
        case "Skipped": return "Übersprungen";
        case "Deleted": return "Gelöscht";
        default: return _InstanceCode;
        }
      }
    }
  }
