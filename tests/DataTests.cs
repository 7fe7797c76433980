/*
 * Checks GDECrypto and the saved game data. Text encrypted here with AES and a PBKDF2 key must
 * decrypt back exactly, and bad input must give an empty string plus a logged exception. A renamed
 * item type must be stored in PlayerPrefs and win over the built-in name until it is reset.
 */
using System.Security.Cryptography;
using System.Text;
using GameDataEditor;
using UnityEngine;
using Xunit;

public class DataTests : ScreenTest
{
    /// <summary>
    /// Salt and IV go both into Encrypt and into every GDECrypto built by Crypto, so both sides
    /// derive the same key unless a test changes the password.
    /// </summary>
    static readonly byte[] Salt = Encoding.ASCII.GetBytes("saltsalt1234"), IV = new byte[16];

    static byte[] Encrypt(string text, string pass)
    {
        // .NET's Aes defaults to CBC with PKCS7 padding, and the 32-byte key comes from
        // PBKDF2-SHA1 with 1000 rounds, so GDECrypto must use the same settings for
        // DecryptGivesTextBack to pass.
        using (var aes = Aes.Create())
        using (var enc = aes.CreateEncryptor(Rfc2898DeriveBytes.Pbkdf2(pass, Salt, 1000, HashAlgorithmName.SHA1, 32), IV))
        {
            var data = Encoding.UTF8.GetBytes(text);
            return enc.TransformFinalBlock(data, 0, data.Length);
        }
    }

    static GDECrypto Crypto(string pass) { return new GDECrypto { Salt = Salt, IV = IV, Pass = pass }; }

    [Theory, InlineData(0), InlineData(1), InlineData(16), InlineData(33), InlineData(70000)]
    public void DecryptGivesTextBack(int length)
    {
        // Half the characters are the two-byte UTF-8 'é', so byte counts differ from character
        // counts. For 33, 16 'é' plus 17 'a' give 49 bytes, which is four 16-byte blocks after
        // padding. The 0 and 70000 cases cover empty input and many blocks.
        string text = new string('é', length / 2) + new string('a', length - length / 2);
        Assert.Equal(text, Crypto("pass").Decrypt(Encrypt(text, "pass")));
    }

    [Fact]
    public void BadInputGivesEmptyAndLogs()
    {
        // A wrong password fails the padding check, so the expected result is an empty string, not
        // garbage text.
        Assert.Equal("", Crypto("other").Decrypt(Encrypt("secret text", "pass")));
        Assert.Contains("Exception: CryptographicException: Padding", Log);
        Assert.Equal("", Crypto("pass").Decrypt(new byte[] { 1, 2, 3 }));
        // With no Salt set, the test expects an ArgumentNullException to be logged and ""
        // returned.
        Assert.Equal("", new GDECrypto { Pass = "pass" }.Decrypt(Encrypt("x", "pass")));
        Assert.Contains("Exception: CryptographicException: The input data is not a complete block", Log);
        Assert.Contains("Exception: ArgumentNullException", Log);
    }

    [Fact]
    public void SavedTypeNameWinsUntilReset()
    {
        var type = GDEDataExtensions.TryGetCustom<GDEItemTypeData>("Vehicle");
        type.TypeName = "Vehicle";
        // Setting the same name it already has writes no key.
        Assert.False(PlayerPrefs.HasKey("Vehicle_TypeName"));
        type.TypeName = "Bus";
        // A new lookup sees the changed name, while another type such as Paint keeps its own.
        Assert.Equal("Bus", GDEDataExtensions.TryGetCustom<GDEItemTypeData>("Vehicle").TypeName);
        Assert.Equal("Paint", GDEDataExtensions.TryGetCustom<GDEItemTypeData>("Paint").TypeName);
        type.Reset_TypeName();
        Assert.Equal("Vehicle", type.TypeName);
        Assert.Equal("Vehicle", GDEDataExtensions.TryGetCustom<GDEItemTypeData>("Vehicle").TypeName);

        var item = GDEDataExtensions.TryGetCustom<GDEUnLockItemData>("carUnlock5");
        item.itemType.TypeName = "Car";
        // Both unlock items point at the same Vehicle type, so a rename made through one shows
        // through the other, and ResetAll undoes it for the shared type record.
        Assert.Equal("Car", GDEDataExtensions.TryGetCustom<GDEUnLockItemData>("carUnlock2").itemType.TypeName);
        item.itemType.ResetAll();
        Assert.Equal("Vehicle", item.itemType.TypeName);
        Assert.Equal("Vehicle", GDEDataExtensions.TryGetCustom<GDEItemTypeData>("Vehicle").TypeName);
    }
}
