/*
 * Converts numbers between binary, octal and decimal strings and does arithmetic on them by
 * turning each operand into a decimal string, computing with .NET integers or decimals and
 * converting the result back. BuMaToDec reinterprets an unsigned 16-bit value, given in decimal,
 * as a signed two's-complement number using these conversions. Binary and octal division truncates
 * and throws on a zero divisor; negative binary and octal results come back as the
 * two's-complement digits of the integer type used.
 */
using System;

namespace WindowsFormsApp1
{
    internal class Calculator
    {
        /// <summary>
        /// Values from 32768 to 65535 become negative by subtracting one and inverting the 15 bits
        /// after the sign. Example: 65535 gives 1111111111111111, minus one 1111111111111110, sign
        /// 1 gives "-", the rest inverted is 000000000000001, so the result is -1. Values up to
        /// 32767, and negative input, are returned unchanged.
        /// </summary>
        public string BuMaToDec(string num)
        {
            string result;
            if (num != "0" && Convert.ToInt64(num) > 32767)
            {
                string binNeg = BinSubtract(DecToBin(num), "1");
                string binTrans = "";
                string allResult = "";
                for (int i = 0; i < binNeg.Length; i++)
                {
                    if (i == 0)
                    {
                        //符号位 开始就有负补码 result就表达的是一个负数  
                        if (binNeg[i].ToString() == "1")
                        {
                            allResult = "-";
                        }
                    }
                    else
                    {
                        //把符号位剩下的数除掉，进行反码转换  
                        if (binNeg[i].ToString() == "0")
                        {
                            binTrans += "1";
                        }
                        else
                        {
                            binTrans += "0";
                        }
                    }
                }

                // Convert.ToInt64 reads the bit string as a decimal number only to drop its
                // leading zeros before BinToDec parses it as binary.
                result = BinToDec(Convert.ToInt64(binTrans).ToString());
                // A zero magnitude comes only from 32768 (0x8000), whose magnitude 2^15 does not
                // fit in the 15 bits after the sign: it is -32768.
                if (result == "0")
                {
                    return "-32768";
                }
                else
                {
                    return allResult + result;
                }
            }
            else
            {
                return num;
            }
        }

        public string BinToOct(string bin)
        {
            string result = Convert.ToString(Convert.ToInt32(bin, 2), 8);
            return result;
        }

        /// <summary>
        /// Parses as Int64, so up to 64 binary digits are accepted; a 64-digit string starting with
        /// 1 comes back negative.
        /// </summary>
        public string BinToDec(string bin)
        {
            string result = Convert.ToInt64(bin, 2).ToString();
            return result;
        }

        public string OctToBin(string oct)
        {
            string result = Convert.ToString(Convert.ToInt32(oct, 8), 2);
            return result;
        }

        public string OctToDec(string oct)
        {
            string result = Convert.ToInt32(oct, 8).ToString();
            return result;
        }

        /// <summary>
        /// For a negative value Convert.ToString gives the 64-bit two's-complement digits, so -1
        /// becomes sixty-four 1s.
        /// </summary>
        public string DecToBin(string dec)
        {
            string result = Convert.ToString(Convert.ToInt64(dec), 2);
            return result;
        }

        public string DecToOct(string dec)
        {
            string result = Convert.ToString(Convert.ToInt32(dec), 8);
            return result;
        }

        /// <summary>
        /// Operands and sum go through Int32, so operand strings beyond its range make
        /// Convert.ToInt32 throw OverflowException.
        /// </summary>
        public string BinAdd(string num1, string num2)
        {
            string result;
            string num3 = BinToDec(num1);
            string num4 = BinToDec(num2);
            result = DecToBin(Convert.ToString(Convert.ToInt32(num3) + Convert.ToInt32(num4)));
            return result;
        }

        public string BinSubtract(string num1, string num2)
        {
            string result;
            string num3 = BinToDec(num1);
            string num4 = BinToDec(num2);
            // Subtraction uses Int64 and a negative difference goes through DecToBin, so
            // BinSubtract("1", "10") yields sixty-four 1s.
            result = DecToBin(Convert.ToString(Convert.ToInt64(num3) - Convert.ToInt64(num4)));
            return result;
        }

        public string BinMultiply(string num1, string num2)
        {
            string result;
            string num3 = BinToDec(num1);
            string num4 = BinToDec(num2);
            result = DecToBin(Convert.ToString(Convert.ToInt32(num3) * Convert.ToInt32(num4)));
            return result;
        }

        public string BinDivide(string num1, string num2)
        {
            string result;
            string num3 = BinToDec(num1);
            string num4 = BinToDec(num2);
            // Integer division truncates toward zero, so 111 / 10 (7 / 2) gives 11 (3); a zero
            // divisor throws DivideByZeroException.
            result = DecToBin(Convert.ToString(Convert.ToInt32(num3) / Convert.ToInt32(num4)));
            return result;
        }

        public string OctAdd(string num1, string num2)
        {
            string result;
            string num3 = OctToDec(num1);
            string num4 = OctToDec(num2);
            result = DecToOct(Convert.ToString(Convert.ToInt32(num3) + Convert.ToInt32(num4)));
            return result;
        }

        public string OctSubtract(string num1, string num2)
        {
            string result;
            string num3 = OctToDec(num1);
            string num4 = OctToDec(num2);
            // A negative difference is printed as 32-bit two's-complement octal, so 1 - 2 gives
            // 37777777777.
            result = DecToOct(Convert.ToString(Convert.ToInt32(num3) - Convert.ToInt32(num4)));
            return result;
        }

        public string OctMultiply(string num1, string num2)
        {
            string result;
            string num3 = OctToDec(num1);
            string num4 = OctToDec(num2);
            result = DecToOct(Convert.ToString(Convert.ToInt32(num3) * Convert.ToInt32(num4)));
            return result;
        }

        public string OctDivide(string num1, string num2)
        {
            string result;
            string num3 = OctToDec(num1);
            string num4 = OctToDec(num2);
            result = DecToOct(Convert.ToString(Convert.ToInt32(num3) / Convert.ToInt32(num4)));
            return result;
        }

        /// <summary>
        /// Decimal keeps base-10 fractions exact, so 0.1 + 0.2 gives 0.3; parsing and formatting
        /// follow the current culture.
        /// </summary>
        public string DecAdd(string num1, string num2)
        {
            string result;
            decimal num3 = Convert.ToDecimal(num1);
            decimal num4 = Convert.ToDecimal(num2);
            result = Convert.ToString(num3 + num4);
            return result;
        }

        public string DecSubtract(string num1, string num2)
        {
            string result;
            decimal num3 = Convert.ToDecimal(num1);
            decimal num4 = Convert.ToDecimal(num2);
            result = Convert.ToString(num3 - num4);
            return result;
        }

        public string DecMultiply(string num1, string num2)
        {
            string result;
            decimal num3 = Convert.ToDecimal(num1);
            decimal num4 = Convert.ToDecimal(num2);
            result = Convert.ToString(num3 * num4);
            return result;
        }

        public string DecDivide(string num1, string num2)
        {
            string result;
            decimal num3 = Convert.ToDecimal(num1);
            decimal num4 = Convert.ToDecimal(num2);
            // A zero divisor throws DivideByZeroException; inexact quotients are rounded to
            // decimal's 28 to 29 significant digits.
            result = Convert.ToString(num3 / num4);
            return result;
        }
    }
}
