// Stand-in for the CVR ID card reader (a device, normally reached through its driver DLL).
// The "card on the reader" is a text file named by the environment variable CVR_CARD_FILE:
// line 1 the name, line 2 the ID number. Without that file there is no reader.
using System;
using System.IO;
using System.Text;

namespace MiriRel.Client
{
    public static class CVR
    {
        private static string[] card;

        private static string[] readCard()
        {
            string path = Environment.GetEnvironmentVariable("CVR_CARD_FILE");
            if (string.IsNullOrEmpty(path) || !File.Exists(path))
            {
                return null;
            }
            string[] lines = File.ReadAllLines(path, Encoding.UTF8);
            return lines.Length >= 2 ? lines : null;
        }

        public static int CVR_InitComm(int port)
        {
            return readCard() != null ? 1 : 0;
        }

        public static int CVR_Authenticate()
        {
            return readCard() != null ? 1 : 0;
        }

        public static int CVR_Read_Content(int active)
        {
            card = readCard();
            return card != null ? 1 : 0;
        }

        public static int GetPeopleName(ref byte strTmp, ref int strLen)
        {
            return copy(card == null ? null : card[0].Trim(), ref strTmp, ref strLen);
        }

        public static int GetPeopleIDCode(ref byte strTmp, ref int strLen)
        {
            return copy(card == null ? null : card[1].Trim(), ref strTmp, ref strLen);
        }

        public static int CVR_GetSAMID(ref byte strTmp)
        {
            int len = 0;
            return copy("", ref strTmp, ref len);
        }

        // Writes the text as GB2312 bytes into the caller's buffer, at most strLen bytes.
        private static unsafe int copy(string text, ref byte strTmp, ref int strLen)
        {
            if (text == null)
            {
                return 0;
            }
            byte[] bytes = Encoding.GetEncoding("GB2312").GetBytes(text);
            int n = Math.Min(bytes.Length, strLen);
            fixed (byte* p = &strTmp)
            {
                for (int i = 0; i < n; i++)
                {
                    p[i] = bytes[i];
                }
            }
            strLen = n;
            return 1;
        }
    }
}
