using System.Reflection;

/* MainForm names the engine's types with this version */
[assembly: AssemblyVersion("1.0.0.0")]
