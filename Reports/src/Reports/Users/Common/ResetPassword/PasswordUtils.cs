/*
 * Generates random 8-character passwords and scores their strength. GeneratePassword builds each
 * candidate from the character constants using makeRand, which draws from a shared crypto
 * RandomNumberGenerator. It retries until calculatePasswordStrength rates the candidate at level 2
 * or higher.
 */
namespace Com.Torsatra.ServiceManager.Reports.Reports.Users.Common.ResetPassword
{
    using System.Security.Cryptography;
    using System.Text.RegularExpressions;

    internal class PasswordUtils
    {
        private const string cc = "asdfghjklASDFGHJKL";
        private const string vv = "qwertyuiopQWERTYUIOP";
        private const string nn = "0123456789";
        private const int resultLength = 8;

        private static readonly RandomNumberGenerator cryptoRandom = RandomNumberGenerator.Create();

        private const string o =
                "asdfghjklASDFGHJKLqwertyuiopQWERTYUIOP0123456789qwertyuiopQWERTYUIOPasdfghjklASDFGHJKL";

        //--------------------------------------------------------------------------------------------------------

        private static int calculatePasswordStrength(string password)
        {
            // Adds points for the length band and for regex matches on letters, digits and the
            // listed symbols, then maps the total to a level: up to 30 is 0, 31 to 50 is 1, 51 to
            // 70 is 2, and above 70 is 3. For "aSdq3Wer" the points are 16 for length 8, 9 for
            // lowercase, 10 for uppercase, 10 for a digit, 7 for mixed case and 7 for any letter.
            // That totals 59, which is level 2. A null password scores 0.
            if (password == null)
            {
                return 0;
            }

            // password strength is a number the higher the safer the password is
            int strength = 0;

            int length = password.Length;
            if (length < 5)
            {
                strength += 5;
            }
            else if (length > 4 && length < 8)
            {
                strength += 14;
            }
            else if (length > 7 && length < 16)
            {
                strength += 16;
            }
            else if (length > 15)
            {
                strength += 23;
            }

            if (Regex.Match(password, ".*[a-z].*").Success)
            {
                strength += 9;
            }

            if (Regex.Match(password, ".*[A-Z].*").Success)
            {
                strength += 10;
            }

            if (Regex.Match(password, ".*\\d+.*").Success)
            {
                strength += 10;
            }

            if (Regex.Match(password, "(.*[0-9].*[0-9].*[0-9]).*").Success)
            {
                strength += 10;
            }

            if (Regex.Match(password, ".+[!,@,#,$,%,^,&,*,?,_,~].*").Success)
            {
                strength += 10;
            }

            if (Regex.Match(password, "(.*[!,@,#,$,%,^,&,*,?,_,~].*[!,@,#,$,%,^,&,*,?,_,~]).*").Success)
            {
                strength += 10;
            }

            if (Regex.Match(password, "(.*[a-z].*[A-Z].*)|(.*[A-Z].*[a-z].*)").Success)
            {
                strength += 7;
            }

            if (Regex.Match(password, ".*([a-zA-Z]).*").Success)
            {
                strength += 7;
            }

            if (Regex.Match(password, "(.*[a-zA-Z0-9].*[!,@,#,$,%,^,&,*,?,_,~].*)|(.*[!,@,#,$,%,^,&,*,?,_,~].*[a-zA-Z0-9].*)")
                .Success)
            {
                strength += 15;
            }

            int result;
            if (strength <= 30)
            {
                result = 0;
            }
            else if (strength > 30 && strength <= 50)
            {
                result = 1;
            }
            else if (strength > 50 && strength <= 70)
            {
                result = 2;
            }
            else if (strength > 70)
            {
                result = 3;
            }
            else
            {
                result = 0;
            }

            return result;
        }

        //--------------------------------------------------------------------------------------------------------

        private static int makeRand(int max, System.Random random)
        {
            // Rejection sampling: values at or above the largest multiple of max that fits in a
            // uint are drawn again, so the modulo gives each result equal odds. For max 18 the
            // bound is 4294967292, so the four highest values are discarded. The random argument
            // is used only when max is not positive, which GeneratePassword never passes.
            if (max <= 0)
            {
                return random.Next(max);
            }

            uint range = (uint)max;
            uint bound = (uint.MaxValue / range) * range;
            byte[] buffer = new byte[4];
            while (true)
            {
                cryptoRandom.GetBytes(buffer);
                uint value = System.BitConverter.ToUInt32(buffer, 0);
                if (value < bound)
                {
                    return (int)(value % range);
                }
            }
        }

        //--------------------------------------------------------------------------------------------------------

        public static string GeneratePassword(System.Random random)
        {
            // Positions 0, 3 and 6 take a letter from cc; the rest draw from o, where letters
            // appear twice and digits once. Generated characters are only letters and digits, so
            // the symbol rules add nothing. A candidate reaches level 2 only with at least one
            // digit plus either both letter cases or three digits; otherwise it scores 49 or lower
            // and the loop draws again.
            string item = string.Empty;

            int modulo = 3;
            int psswrdStrength = 0;
            while (psswrdStrength < 2)
            {
                item = string.Empty;
                for (int i = 0; i < resultLength; ++i)
                {
                    if (i % modulo == 0)
                    {
                        // Because every third character is a letter, each candidate has at least
                        // one letter.
                        int rnd = makeRand(cc.Length, random);
                        item = item + cc.Substring(rnd, 1);
                    }
                    else
                    {
                        int rnd = makeRand(o.Length, random);
                        item = item + o.Substring(rnd, 1);
                    }
                }

                psswrdStrength = PasswordUtils.calculatePasswordStrength(item);
            }

            return item;
        }
    }
}
