/*
 * Turns a string into its MD5 digest as a 32-character hex string: lowercase through CreateMD5,
 * uppercase through GetMD5. Both encode the text with Encoding.Default first, so the digest
 * depends on the bytes that encoding produces.
 */
using System;
using System.Security.Cryptography;
using System.Text;

namespace ralveRen.Utility
{
    public class CryptHelper
    {
        /// <summary>
        /// One hasher is created for the type and reused by every CreateMD5 call, while GetMD5
        /// creates and disposes its own.
        /// </summary>
        static readonly MD5 md5Hasher = MD5.Create();

        public static string CreateMD5(string text)
        {
            byte[] res = md5Hasher.ComputeHash(Encoding.Default.GetBytes(text));
            var builder = new StringBuilder();
            for (int i = 0; i < res.Length; i++)
            {
                // Format x2 writes each byte as two lowercase hex digits with a leading zero, so
                // byte 10 becomes 0a and 16 digest bytes give 32 characters.
                builder.Append(res[i].ToString("x2"));
            }
            return builder.ToString();
        }

        //对字符串进行MD5加密，返回大写16进制字符串
        public static String GetMD5(string encypStr)
        {
            //定义加密数组 
            Char[] hexDigits = { '0', '1', '2', '3', '4', '5', '6', '7', '8', '9', 'A', 'B', 'C', 'D', 'E', 'F' };
            try
            {

                Encoding code = Encoding.Default;
                byte[] OriStrArr = code.GetBytes(encypStr);

                //获得MD5摘要算法对象  
                using (var md5 = MD5.Create())
                {
                    //使用指定的字节更新摘要  
                    md5.ComputeHash(OriStrArr); //参数为要加密的字段  
                    //获得摘要
                    byte[] Bytes = md5.Hash;
                    //把MD5摘要数据转换为16进制字符串  
                    int Len = Bytes.Length;
                    char[] C = new char[Len * 2];
                    int Length = 0;
                    for (int Index = 0; Index < Len; Index++)
                    {
                        byte B = Bytes[Index];
                        // The high nibble is written before the low one, so byte 0xA7 gives A then
                        // 7.
                        C[Length++] = (hexDigits[B >> 4 & 15]);
                        C[Length++] = (hexDigits[B & 15]);
                    }

                    return new string(C);
                }
            }
            catch (Exception ex)
            {

                // Any failure, such as a null argument to GetBytes, is printed to standard error
                // and the method returns null instead of throwing.
                Console.Error.WriteLine(ex.StackTrace);
                return null;
            }
        }
    }
}
