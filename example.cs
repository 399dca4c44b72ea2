/*
 * Prints the full name of every assembly Lister.AllAssemblies yields, one per line.
 */
#:project src
foreach (var assembly in AssemblyLister.Lister.AllAssemblies) {
    System.Console.WriteLine(assembly.FullName);
}
