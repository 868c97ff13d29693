// Stand-in for MSHTML, Internet Explorer's COM document engine, which can't run here: the
// interfaces the program calls and plain classes behind them. It renders and parses nothing; the
// document records the commands it receives in its editing control (AxDHTMLEdit.Commands).
using System.Collections;
using System.Collections.Generic;
using AxDHTMLEDLib;

namespace mshtml
{
    public interface IHTMLElement
    {
        string tagName { get; }
    }

    public interface IHTMLDOMNode
    {
        object attributes { get; }
    }

    public interface IHTMLDOMAttribute
    {
        string nodeName { get; }
        object nodeValue { get; }
    }

    public interface IHTMLAttributeCollection : IEnumerable
    {
    }

    public interface IHTMLTxtRange
    {
        void collapse(bool Start);
        IHTMLElement parentElement();
        void pasteHTML(string html);
    }

    public interface IHTMLControlRange
    {
        IHTMLElement commonParentElement();
    }

    public class HTMLDOMAttribute : IHTMLDOMAttribute
    {
        private string name;
        private object value;

        public HTMLDOMAttribute(string name, object value)
        {
            this.name = name;
            this.value = value;
        }

        public string nodeName { get { return name; } }
        public object nodeValue { get { return value; } }
    }

    public class HTMLAttributeCollection : List<IHTMLDOMAttribute>, IHTMLAttributeCollection
    {
    }

    public class HTMLElement : IHTMLElement, IHTMLDOMNode
    {
        private string tag;
        public HTMLAttributeCollection Attributes = new HTMLAttributeCollection();

        public HTMLElement(string tagName)
        {
            tag = tagName;
        }

        public string tagName { get { return tag; } }
        public object attributes { get { return Attributes; } }
    }

    /// <summary>
    /// The selection: its type ("None", "Text" or "Control") and the element that holds it.
    /// </summary>
    public class HTMLSelectionObject : IHTMLTxtRange
    {
        private AxDHTMLEdit owner;
        public string type = "None";
        public IHTMLElement Element = new HTMLElement("BODY");

        public HTMLSelectionObject(AxDHTMLEdit owner)
        {
            this.owner = owner;
        }

        public object createRange()
        {
            if (type == "Control")
                return new ControlRange(Element);
            return this;
        }

        public void collapse(bool Start) { }
        public IHTMLElement parentElement() { return Element; }

        public void pasteHTML(string html)
        {
            owner.Receive("pasteHTML", false, html);
        }

        private class ControlRange : IHTMLControlRange
        {
            private IHTMLElement parent;
            public ControlRange(IHTMLElement parent) { this.parent = parent; }
            public IHTMLElement commonParentElement() { return parent; }
        }
    }

    public class HTMLDocument
    {
        private AxDHTMLEdit owner;
        public HTMLSelectionObject selection;
        /// <summary>What queryCommandState answers; a command not in it is off.</summary>
        public Dictionary<string, bool> CommandStates = new Dictionary<string, bool>();

        public HTMLDocument(AxDHTMLEdit owner)
        {
            this.owner = owner;
            selection = new HTMLSelectionObject(owner);
        }

        public bool execCommand(string cmdID, bool showUI, object value)
        {
            owner.Receive(cmdID, showUI, value);
            return true;
        }

        public bool queryCommandState(string cmdID)
        {
            bool state;
            return CommandStates.TryGetValue(cmdID, out state) && state;
        }

        /// <summary>Moves the selection, as a click in the page would.</summary>
        public void Select(string type, IHTMLElement element)
        {
            selection.type = type;
            selection.Element = element;
            owner.RaiseDisplayChanged();
        }
    }
}
