using System.Runtime.CompilerServices;

// The tests drive MainForm's file commands without the file dialogs.
[assembly: InternalsVisibleTo("PlantTools.Tests")]
