using System;
using GalnoRo;
using Microsoft.Win32;

// Writes a value under HKEY_CURRENT_USER, reads it back, then reads a missing key.
class Program
{
    static void Main()
    {
        RegistryInfo.RegistryWrite(Registry.CurrentUser, @"Software\GalnoRoExample\Settings", "Greeting", "hello");
        Console.WriteLine("Greeting = " + RegistryInfo.RegistryRead(Registry.CurrentUser, @"Software\GalnoRoExample\Settings", "Greeting", "none"));
        Console.WriteLine("Missing  = " + RegistryInfo.RegistryRead(Registry.CurrentUser, @"Software\GalnoRoExample\Nowhere", "Greeting", "none"));
    }
}
