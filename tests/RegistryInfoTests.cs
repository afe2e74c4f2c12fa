/*
 * Tests RegistryWrite and RegistryRead under HKEY_CURRENT_USER: a write creates missing subkeys,
 * and a read gives the default for a missing key and an empty string for a non-string value.
 */
using GalnoRo;
using Microsoft.Win32;
using Xunit;

public class RegistryInfoTests
{
    const string Root = @"Software\GalnoRoTests";

    [Fact]
    public void WriteCreatesThePathAndReadFindsTheValue()
    {
        // Deleted first, with false so a missing tree is no error, so the write must create A and
        // B.
        Registry.CurrentUser.DeleteSubKeyTree(Root, false);
        RegistryInfo.RegistryWrite(Registry.CurrentUser, Root + @"\A\B", "Key", "value");
        Assert.Equal("value", RegistryInfo.RegistryRead(Registry.CurrentUser, Root + @"\A\B", "Key", "def"));
    }

    [Fact]
    public void ReadGivesDefaultForAMissingKeyAndEmptyForANonString()
    {
        Registry.CurrentUser.DeleteSubKeyTree(Root + @"\N", false);
        Assert.Equal("def", RegistryInfo.RegistryRead(Registry.CurrentUser, Root + @"\N\Missing", "Key", "def"));
        using (RegistryKey key = Registry.CurrentUser.CreateSubKey(Root + @"\N"))
            key.SetValue("Number", 5, RegistryValueKind.DWord);
        Assert.Equal("", RegistryInfo.RegistryRead(Registry.CurrentUser, Root + @"\N", "Number", "def"));
    }
}
