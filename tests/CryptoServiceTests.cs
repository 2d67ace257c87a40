/*
 * Pins CryptoService's behaviour: encryption round-trips, differs between calls and fails under a
 * key from other material, while the hash and HMAC helpers give fixed lowercase hex digests.
 */
using System.Security.Cryptography;
using NorteBex.Core;
using Xunit;

namespace NorteBex.Tests;

public class CryptoServiceTests
{
    /// <summary>
    /// Derived once from fixed material and shared by the facts that encrypt.
    /// </summary>
    private static readonly byte[] Key = CryptoService.DeriveKey("material");

    [Fact]
    public void DecryptGivesBackWhatEncryptMade()
    {
        string first = CryptoService.EncryptString("0123456789", Key);
        Assert.Equal("0123456789", CryptoService.DecryptString(first, Key));
        // Two encryptions of the same text must not match, and the output length is pinned for
        // this ten-character input.
        Assert.NotEqual(first, CryptoService.EncryptString("0123456789", Key));
        Assert.Equal(52, first.Length);
    }

    [Fact]
    public void DecryptWithAKeyFromOtherMaterialThrows() =>
        Assert.ThrowsAny<CryptographicException>(() =>
            CryptoService.DecryptString(CryptoService.EncryptString("secret", Key), CryptoService.DeriveKey("other")));

    [Fact]
    public void HashesMatchPublishedVectors()
    {
        Assert.Equal("ba7816bf8f01cfea414140de5dae2223b00361a396177a9cb410ff61f20015ad", CryptoService.Sha256Hex("abc"));
        // RFC 4231, test case 2.
        Assert.Equal("5bdcc146bf60754e6a042426089575c75a003f089d2739839dec58b964ec3843",
                     CryptoService.HmacHex("what do ya want for nothing?", "Jefe"));
    }
}
