/*
 * Supplies an XsltContext with one XPath extension function, equals(a, b), which compares two
 * values as strings and ignores case. The XPath engine calls ResolveFunction for each prefixed
 * function name, and the prefix is mapped to a namespace through this context's namespace table.
 * Invoke then turns each argument into a string and compares the two under the current culture.
 */
using System;
using System.Xml;
using System.Xml.XPath;
using System.Xml.Xsl;

/// <summary>
/// XSLT context that offers a case insensitive equals() function
/// </summary>
public class CustomXslContext : XsltContext
{
    public CustomXslContext()
    {
    }

    public CustomXslContext(NameTable table)
        : base(table)
    {
    }

    public override bool Whitespace
    {
        get { return true; }
    }

    public override int CompareDocument(string baseUri, string nextbaseUri)
    {
        return 0;
    }

    public override bool PreserveWhitespace(XPathNavigator node)
    {
        return true;
    }

    public override IXsltContextFunction ResolveFunction(string prefix, string name, XPathResultType[] ArgTypes)
    {
        IXsltContextFunction function = null;
        // A prefix with no registered namespace, or any other function name, leaves the result
        // null, so no function is supplied.
        if (EqualsFunction.Namespace.Equals(this.LookupNamespace(prefix)) && EqualsFunction.FunctionName.Equals(name))
        {
            function = new EqualsFunction();
        }
        return function;
    }

    public override IXsltContextVariable ResolveVariable(string prefix, string name)
    {
        // No variables are resolved; every variable reference gets null.
        return null;
    }

    private class EqualsFunction : IXsltContextFunction
    {
        public const string Namespace = "http://zenlalia.local/";
        public const string FunctionName = "equals";

        /// <summary>
        /// Any leaves argument conversion to Invoke, which accepts strings and node-sets; a number
        /// or boolean argument reaches the last branch and throws.
        /// </summary>
        private XPathResultType[] m_argTypes = new XPathResultType[] { XPathResultType.Any, XPathResultType.Any };

        public XPathResultType[] ArgTypes
        {
            get { return m_argTypes; }
        }

        private string GetStringFromInvokeArgument(object arg)
        {
            string result;
            if (arg is string)
            {
                result = (string)arg;
            }
            else if (arg is XPathNodeIterator)
            {
                XPathNodeIterator iterator = (XPathNodeIterator)arg;
                // Only the first node of a node-set counts, and an empty node-set throws.
                if (iterator.MoveNext())
                {
                    result = iterator.Current.ToString();
                }
                else
                {
                    throw new ArgumentException("Arguments must be strings");
                }
            }
            else
            {
                throw new ArgumentException("equals() only supports string or node path");
            }
            return result;
        }

        public object Invoke(XsltContext xsltContext, object[] args, XPathNavigator docContext)
        {
            if (args.Length != 2)
            {
                throw new ArgumentException("equals() only takes two arguments");
            }
            string first = GetStringFromInvokeArgument(args[0]);
            string second = GetStringFromInvokeArgument(args[1]);
            // For example equals('Rock', 'rOCK') yields true; the bool is returned boxed as the
            // Boolean result.
            return string.Equals(first, second, StringComparison.CurrentCultureIgnoreCase);
        }

        public int Maxargs
        {
            get { return 2; }
        }

        public int Minargs
        {
            get { return 2; }
        }

        public XPathResultType ReturnType
        {
            get { return XPathResultType.Boolean; }
        }
    }
}
