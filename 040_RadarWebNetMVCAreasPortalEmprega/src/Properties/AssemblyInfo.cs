using System.Reflection;

[assembly: AssemblyTitle("RadarWebNetMVC")]
