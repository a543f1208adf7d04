namespace Dorvetec.Terminal.BuiltIn {
    /// <summary>
    /// Evaluates infix arithmetic with + - * / and parentheses over decimal: tokenize, convert to
    /// postfix, then evaluate. Every syntax error raises CalcException carrying the offending
    /// character span.
    /// </summary>
    internal class CalcEngine {
        public System.Decimal Run(string input) {
            Node[] tokens = Tokenize(input);
            Node[] postfix = Parse(tokens);
            return Eval(postfix);
        }

        private System.Decimal Eval(Node[] nodes) {
            System.Collections.Generic.Stack<Node> stack = new System.Collections.Generic.Stack<Node>();
            for (int index = 0; index < nodes.Length; ++index) {
                Node token = nodes[index];
                if (token.IsNumber) {
                    stack.Push(token);
                } else {
                    if (stack.Count < 2)
                        throw new CalcException(token);
                    // Postfix order puts the right operand on top, so it is popped first; swapping
                    // these pops would reverse subtraction and division.
                    Node right = stack.Pop();
                    Node left = stack.Pop();
                    System.Decimal result = left.DVal;
                    System.Decimal rightValue = right.DVal;
                    string op = token.SVal;
                    try {
                    if (op == "+")
                        result += rightValue;
                    else if (op == "-")
                        result -= rightValue;
                    else if (op == "*")
                        result *= rightValue;
                    else if (op == "/") {
                        // The divisor is checked before dividing so a zero divisor is reported as
                        // a CalcException at the right operand's span, instead of letting
                        // DivideByZeroException escape past the calculator's catch.
                        if (rightValue == 0M)
                            throw new CalcException(right);
                        result /= rightValue;
                    } else
                        throw new CalcException(token);
                    } catch (System.OverflowException) {
                        throw new CalcException(token);
                    }
                    // The result node spans from the left operand's start to the end of the right
                    // operand, so an error on a later operator can highlight the whole
                    // subexpression.
                    stack.Push(new Node(result, left.Pos, right.Pos + right.Len - left.Pos));
                }
            }
            // Empty or whitespace-only input produces no nodes and is reported with position -1,
            // which the calculator treats as "select everything".
            if (stack.Count == 0)
                throw new CalcException(-1, -1);
            if (stack.Count == 1)
                return stack.Pop().DVal;
            // More than one value left means operands without an operator between them; the error
            // points at the second value from the top.
            stack.Pop();
            throw new CalcException(stack.Pop());
        }

        private Node[] Parse(Node[] tokens) {
            int index = 0;
            System.Collections.Generic.List<Node> nodes = new System.Collections.Generic.List<Node>();
            System.Collections.Generic.Stack<Node> stack = new System.Collections.Generic.Stack<Node>();
            while (index < tokens.Length) {
                Node token = tokens[index];
                if (token.IsNumber) {
                    nodes.Add(token);
                } else {
                    string text = token.SVal;
                    if (text == "(") {
                        stack.Push(token);
                    } else if (text == ")") {
                        bool unmatched = true;
                        while (stack.Count > 0) {
                            Node top = stack.Pop();
                            if (top.SVal == "(") {
                                unmatched = false;
                                break;
                            }
                            nodes.Add(top);
                        }
                        // Reaching the bottom of the stack without a '(' means an unmatched ')',
                        // reported at that ')'.
                        if (unmatched)
                            throw new CalcException(token);
                    }else {
                        while (stack.Count > 0) {
                            Node top = stack.Peek();
                            string topText = top.SVal;
                            // Shunting-yard step: pending operators are moved to the output unless
                            // the incoming one binds tighter or a '(' is reached, so equal
                            // precedence is left-associative: "8-2-1" becomes 8 2 - 1 - and gives
                            // 5.
                            if ((text == "*" || text == "/") && (topText == "+" || topText == "-"))
                                break;
                            if (topText == "(")
                                break;
                            stack.Pop();
                            nodes.Add(top);
                        }
                        stack.Push(token);
                    }
                }
                ++index;
            }
            while (stack.Count > 0) {
                Node node = stack.Pop();
                // Any '(' left once input ends was never closed, reported at the '('.
                if (node.SVal == "(")
                    throw new CalcException(node);
                nodes.Add(node);
            }
            return nodes.ToArray();
        }

        private Node[] Tokenize(string input) {
            System.Collections.Generic.List<Node> nodes = new System.Collections.Generic.List<Node>();
            int pos = 0;
            bool operandRead = false;
            while (pos < input.Length) {
                char ch = input[pos];
                int startPos;
                if (char.IsWhiteSpace(ch)) {
                    ++pos;
                } else {
                    // A '-' starts a number only where an operand is expected, so "-3" and "2*-3"
                    // are negative literals while in "5-3" the minus is an operator because an
                    // operand has just been read.
                    if ((char.IsDigit(ch) || ch == '-') && !operandRead) {
                        startPos = pos;
                        // Both ',' and '.' are accepted as the decimal separator and normalised to
                        // '.' so invariant-culture parsing works whatever the device culture is.
                        string s = TokenizeDecimal(input, ref pos).Replace(',', '.');
                        System.Decimal result;
                        if (System.Decimal.TryParse(s, System.Globalization.NumberStyles.Number, System.Globalization.CultureInfo.InvariantCulture, out result))
                            nodes.Add(new Node(result, startPos, pos - startPos));
                        else
                            throw new CalcException(startPos, pos - startPos);
                        operandRead = true;
                    } else {
                        startPos = pos;
                        string op = TokenizeOp(input, ref pos);
                        // An opening parenthesis is legal only where an operand is expected, so
                        // "2(3)" is rejected at the '('; every other operator needs an operand
                        // before it.
                        if (op == "(") {
                            if (operandRead)
                                throw new CalcException(startPos, pos - startPos);
                        } else if (!operandRead)
                            throw new CalcException(startPos, pos - startPos);
                        nodes.Add(new Node(op, startPos, pos - startPos));
                        // After a closing parenthesis an operator is expected next, just as after
                        // a number; after any other operator or '(' an operand is expected.
                        operandRead = op == ")";
                    }
                }
            }
            return nodes.ToArray();
        }

        private string TokenizeDecimal(string input, ref int pos) {
            int startPos = pos;
            bool separatorSeen = false;
            while (pos < input.Length) {
                char ch = input[pos];
                // A minus is accepted only as the first character of the literal, so "5--3"
                // tokenizes as 5, '-', -3 rather than one malformed number.
                if (char.IsDigit(ch) || ch == '-' && pos == startPos)
                    ++pos;
                else if (ch == ',' || ch == '.') {
                    // A second separator ends in an error at that character, so "1.2.3" and
                    // "1,2.3" both fail at the second separator.
                    if (separatorSeen)
                        throw new CalcException(pos, 1);
                    ++pos;
                    separatorSeen = true;
                } else
                    break;
            }
            return input.Substring(startPos, pos - startPos);
        }

        private string TokenizeOp(string input, ref int pos) {
            char ch = input[pos];
            bool invalid;
            switch (ch) {
                case '+':
                case '*':
                case '-':
                case '(':
                case '/':
                    invalid = false;
                    break;
                default:
                    invalid = ch != ')';
                    break;
            }
            if (invalid)
                throw new CalcException(pos, 1);
            ++pos;
            return ch.ToString();
        }
    }
    internal class Node {
        private string sval;
        private System.Decimal dval;
        private bool isNumber;
        private int position;
        private int length;

        public string SVal {
            get => sval;
            set => sval = value;
        }

        public System.Decimal DVal {
            get => dval;
            set => dval = value;
        }

        public bool IsNumber {
            get => isNumber;
            set => isNumber = value;
        }

        public int Pos {
            get => position;
            set => position = value;
        }

        public int Len {
            get => length;
            set => length = value;
        }

        public Node(System.Decimal val, int pos, int len) {
            SVal = null;
            DVal = val;
            IsNumber = true;
            Pos = pos;
            Len = len;
        }

        public Node(string val, int pos, int len) {
            SVal = val;
            DVal = 0M;
            IsNumber = false;
            Pos = pos;
            Len = len;
        }
    }
    internal class CalcException : System.Exception {
        private int position;
        private int length;

        public int Pos {
            get => position;
            set => position = value;
        }

        public int Len {
            get => length;
            set => length = value;
        }

        public CalcException(int pos, int len) {
            Pos = pos;
            Len = len;
        }

        public CalcException(Node node) {
            Pos = node.Pos;
            Len = node.Len;
        }
    }
}
