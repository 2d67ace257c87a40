/*
 * Provides AES-GCM string encryption with a PBKDF2-derived key, plus SHA-256 and HMAC-SHA256
 * lowercase hex digests. DeriveKey turns text into the 32-byte key that EncryptString and
 * DecryptString both take, and those two share one Base64 payload layout of nonce, tag, then
 * ciphertext.
 */
using System.Security.Cryptography;
using System.Text;

namespace NorteBex.Core;

public static class CryptoService
{
    public static byte[] DeriveKey(string material)
    {
        byte[] salt = Encoding.UTF8.GetBytes("NorteBex.v1.salt");
        // The fixed salt and 120,000 iterations mean the same material always yields the same
        // 32-byte (AES-256) key.
        return Rfc2898DeriveBytes.Pbkdf2(Encoding.UTF8.GetBytes(material), salt, 120_000, HashAlgorithmName.SHA256, 32);
    }
    public static string EncryptString(string plainText, byte[] key)
    {
        byte[] plain = Encoding.UTF8.GetBytes(plainText);
        byte[] nonce = RandomNumberGenerator.GetBytes(12);
        byte[] cipher = new byte[plain.Length], tag = new byte[16];
        using var gcm = new AesGcm(key, 16);
        gcm.Encrypt(nonce, plain, cipher, tag);
        // Layout is nonce in bytes 0–11, tag in 12–27 and ciphertext from 28; a 5-byte plaintext
        // gives 33 bytes, or 44 Base64 characters.
        byte[] payload = new byte[12 + 16 + cipher.Length];
        Buffer.BlockCopy(nonce, 0, payload, 0, 12); Buffer.BlockCopy(tag, 0, payload, 12, 16); Buffer.BlockCopy(cipher, 0, payload, 28, cipher.Length);
        return Convert.ToBase64String(payload);
    }
    public static string DecryptString(string encryptedBase64, byte[] key)
    {
        byte[] payload = Convert.FromBase64String(encryptedBase64);
        ReadOnlySpan<byte> nonce = payload.AsSpan(0, 12), tag = payload.AsSpan(12, 16), cipher = payload.AsSpan(28);
        byte[] plain = new byte[cipher.Length];
        using var gcm = new AesGcm(key, 16);
        // A wrong key or altered payload fails tag verification and throws rather than returning
        // text.
        gcm.Decrypt(nonce, cipher, tag, plain);
        return Encoding.UTF8.GetString(plain);
    }
    public static string HmacHex(string data, string secret)
    {
        using var hmac = new HMACSHA256(Encoding.UTF8.GetBytes(secret));
        return Convert.ToHexString(hmac.ComputeHash(Encoding.UTF8.GetBytes(data))).ToLowerInvariant();
    }
    public static string Sha256Hex(string data) => Convert.ToHexString(SHA256.HashData(Encoding.UTF8.GetBytes(data))).ToLowerInvariant();
}
