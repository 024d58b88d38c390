/*
 * Evaluates an arithmetic expression string with +, -, *, / and parentheses, returning a boxed
 * double or null when anything fails. Evaluate works by rewriting the string. It replaces each
 * innermost parenthesised part with its value, then each product or quotient, then each sum or
 * difference. Finally it parses what is left as a single number. Each operand is itself evaluated
 * by a recursive call, and JeCislo marks where operands begin and end.
 */
using System;
using MainTools;

namespace agenda2
{
    public class Evaluator
    {
        /// <summary>
        /// Operators handled in the first pass after parentheses, giving them higher precedence
        /// than those in znakOperatorPlus.
        /// </summary>
        static char[] znakOperatorKrat = new char[] { '*', '/' };
        static char[] znakOperatorPlus = new char[] { '+', '-' };

        /// <summary>
        /// Treats digits, comma and dot as operand characters, so either decimal separator stays
        /// inside an operand. A minus sign is not included, so it always ends an operand scan.
        /// </summary>
        public static bool JeCislo(char c)
        {
            if (char.IsDigit(c))
            {
                return true;
            }
            else
            if (c == ',' || c == '.' )
            {
                return true;
            }
            return false;
        } // JeCislo


        /// <summary>
        /// Returns a boxed double, or null for null, empty or malformed input. For example,
        /// "2*(3+4)" becomes "2*7" and then "14", which is parsed as 14.0.
        /// </summary>
        public static object Evaluate(string expression)
        {
            if (expression == null)
            {
                return null;
            }
            // Removes every space, not only the outer ones, so "1 + 2" and "1+2" are handled the
            // same way.
            expression = expression.Trim().Replace(" ", "");
            if ( expression.Length == 0 )
            {
                return null;
            }
            int indx = -1;
            object ex;

            while (true)
            {
                // Taking the first ')' and the nearest '(' before it always picks an innermost
                // pair with no parentheses inside. A ')' without a '(' before it makes the whole
                // result null.
                indx = expression.IndexOf(')');
                if (indx < 0)
                {
                    break;
                }
                else
                {
                    int i;

                    for (i = indx - 1; i >= 0; i--)
                    {
                        if (expression[i] == '(')
                        {
                            break;
                        }
                    }
                    if (i < 0)
                    {
                        return null;
                    }
                    
                    ex = Evaluate(expression.Substring(i + 1, indx - i - 1));

                    if (ex == null)
                    {
                        return null;
                    }
                    // The value goes back as text with at most five decimals, formatted in the
                    // current culture, so later steps work on the rounded value.
                    expression = expression.Substring(0, i) + string.Format("{0:0.#####}", ex) + expression.Substring(indx + 1);
                }
            }
            
            while (true)
            {
                // IndexOfAny finds the leftmost operator, so "8/4*2" is reduced left to right to
                // "2*2" and then to "4".
                indx = expression.IndexOfAny(znakOperatorKrat);
                if (indx < 0)
                {
                    break;
                }
                else
                {
                    int i, ind2 = -1;
                    for (i = indx - 1; i >= 0; i--)
                    {
                        if (!JeCislo(expression[i]))
                        {
                            break;
                        }
                    }
                    // After the scan, i is the first character of the left operand. An empty left
                    // operand, as in "*3", gives null.
                    i++;
                    if (i >= indx)
                    {
                        return null;
                    }
                    for (ind2 = indx + 1; ind2 < expression.Length; ind2++)
                    {
                        if (!JeCislo(expression[ind2]))
                        {
                            break;
                        }
                    }
                    // ind2 is now the last character of the right operand. An empty right operand
                    // gives null.
                    ind2--;
                    if (ind2 <= indx)
                    {
                        return null;
                    }

                    object cislo2 = Evaluate(expression.Substring(i, indx - i));
                    
                    if (cislo2 == null)
                    {
                        return null;
                    }

                    object cislo1 = Evaluate(expression.Substring(indx + 1, ind2 - indx));

                    if (cislo1 == null)
                    {
                        return null;
                    }

                    // The unboxing casts hold because Evaluate returns only a boxed double or
                    // null.
                    double cislo = (double)cislo2;

                    if (expression[indx] == '*')
                    {
                        cislo = cislo * (double)cislo1;
                    }
                    else
                    if (expression[indx] == '/')
                    {
                        cislo = cislo / (double)cislo1;
                    }
                    expression = expression.Substring(0, i) + string.Format("{0:0.#####}", cislo) + expression.Substring(ind2 + 1);
                }
            }

            while (true)
            {
                // Searching from index 1 treats a leading '-' as a sign rather than an operator,
                // so "-5" is left for the final parse.
                indx = expression.IndexOfAny(znakOperatorPlus, 1);
                if (indx < 0)
                {
                    break;
                }
                else
                {
                    int i, ind2 = -1;
                    for (i = indx - 1; i >= 0; i--)
                    {
                        if (!JeCislo(expression[i]))
                        {
                            break;
                        }
                    }
                    i++;
                    // Pulls a leading sign into the left operand. For "-2+5", the scan stops at
                    // index 1, i becomes 0, and the operand "-2" is evaluated, giving 3.
                    if (i == 1 && expression[0] == '-')
                    {
                        i = 0;
                    }
                    if (i >= indx)
                    {
                        return null;
                    }
                    for (ind2 = indx + 1; ind2 < expression.Length; ind2++)
                    {
                        if (!JeCislo(expression[ind2]))
                        {
                            break;
                        }
                    }
                    ind2--;
                    if (ind2 <= indx)
                    {
                        return null;
                    }

                    object cislo11 = Evaluate(expression.Substring(i, indx - i));

                    if (cislo11 == null)
                    {
                        return null;
                    }

                    object cislo21 = Evaluate(expression.Substring(indx + 1, ind2 - indx));
                    
                    if (cislo21 == null)
                    {
                        return null;
                    }

                    double cislo2 = (double)cislo11;

                    if (expression[indx] == '+')
                    {
                        cislo2 = cislo2 + (double)cislo21;
                    }
                    else
                    if (expression[indx] == '-')
                    {
                        cislo2 = cislo2 - (double)cislo21;
                    }
                    
                    expression = expression.Substring(0, i) + string.Format("{0:0.#####}", cislo2) + expression.Substring(ind2 + 1);
                }
            }
            // Only a single number should remain here. Any text that fails to parse becomes null
            // instead of an exception.
            try
            {
                double d = Tools.ParseDouble(expression);
                return d;
            }
            catch
            {
                return null;
            }
        } // Evaluate
    }
}
