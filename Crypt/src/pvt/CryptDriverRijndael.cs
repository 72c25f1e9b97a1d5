/*
 * Encrypts with 256-bit-block Rijndael in CBC mode with PKCS7 padding and returns Base64 bytes,
 * while Decrypt undoes the Base64 and then the cipher. The key and IV are derived once in the
 * constructor, and one cipher per direction is kept and reused by every call.
 */
using System;
using System.Text;
using System.Security.Cryptography;
using Org.BouncyCastle.Crypto;
using Org.BouncyCastle.Crypto.Digests;
using Org.BouncyCastle.Crypto.Engines;
using Org.BouncyCastle.Crypto.Generators;
using Org.BouncyCastle.Crypto.Modes;
using Org.BouncyCastle.Crypto.Parameters;
using Org.BouncyCastle.Crypto.Paddings;
using Org.BouncyCastle.Utilities.Encoders;

namespace Crypt.pvt
{
    internal class CryptDriverRijndael : CryptDriverInterface
    {
        byte[] salt = System.Text.Encoding.UTF8.GetBytes("SALT_PLACEHOLDER");
        char[] password = "PASSWORD_PLACEHOLDER_1".ToCharArray();
        int iterationCount = 5;
        PaddedBufferedBlockCipher encryptCipher;
        PaddedBufferedBlockCipher decryptCipher;
        Boolean isFirst;
        
        internal CryptDriverRijndael()
        {
            isFirst = true;
            password =  "PASSWORD_PLACEHOLDER_2".ToCharArray();
            byte[] key = PbeParametersGenerator.Pkcs12PasswordToBytes(password);
            Pkcs12ParametersGenerator gen = new Pkcs12ParametersGenerator(new Sha1Digest());
            gen.Init(key,salt,iterationCount);
            // Derives a 256-bit key and a 256-bit IV, which matches the engine's 32-byte block,
            // and both ciphers receive these same parameters so they agree.
            ICipherParameters cp = gen.GenerateDerivedParameters(256,256);
            CbcBlockCipher cbc = new CbcBlockCipher(new RijndaelEngine(256));
            this.encryptCipher = new PaddedBufferedBlockCipher(cbc, new Pkcs7Padding());
            this.encryptCipher.Init(true, cp);

            // A separate CBC instance is needed because each one holds its own chaining state and
            // direction.
            cbc = new CbcBlockCipher(new RijndaelEngine(256));
            this.decryptCipher = new PaddedBufferedBlockCipher(cbc, new Pkcs7Padding());
            this.decryptCipher.Init(false, cp);            
        }

        public byte[] Encrypt(byte[] input)
        {
            // Only the first call on this instance gets the three-byte prefix, and Decrypt leaves
            // it in place. For example, 10 input bytes become 13, are padded to 32, and encode to
            // 44 Base64 bytes.
            if (isFirst)
            {
                byte[] tmp = new byte[input.Length + 3];
                tmp[0] = (byte) '@';
                tmp[1] = (byte)'P';
                tmp[2] = (byte)'i';
                for (int i = 0; i < input.Length; i++)
                {
                    tmp[i + 3] = input[i];
                }
                input = tmp;
                isFirst = false;
            }
            byte[] output = new byte[encryptCipher.GetOutputSize(input.Length)];

            int outlen = this.encryptCipher.ProcessBytes(input, 0, input.Length, output, 0);
            this.encryptCipher.DoFinal(output, outlen);

            return Base64.Encode(output);
        }

        public byte[] Decrypt(byte[] input)
        {
            input = Base64.Decode(input);
            byte[] outBytes = new byte[this.decryptCipher.GetOutputSize(input.Length)];
            int dec = this.decryptCipher.ProcessBytes(input, 0, input.Length, outBytes, 0);
            // DoFinal removes the padding, so dec plus its return value is the plaintext length,
            // which can be less than the space GetOutputSize reserved.
            int outlen = this.decryptCipher.DoFinal(outBytes, dec);
            outlen += dec;

                
            byte[] returnBytes = outBytes;
            // When the lengths differ, only the first outlen bytes are copied out, which drops the
            // unused tail of the buffer.
            if (outlen != input.Length)
            {
                returnBytes = new byte[outlen];
                for (int i = 0; i < returnBytes.Length; i++)
                {
                    returnBytes[i] = outBytes[i];

                }
            }
            return returnBytes;
        }
    }
}
