/*
 * Holds one link of the chain: a value, a string tag, and a reference to the following node, with
 * null marking the end.
 */
using System;
using System.Collections.Generic;

namespace LinkedList
{
    public class Node
    {
        protected Node nNext;
        protected String oType;
        protected Object oValue;

        public String Type
        {
            get
            {
                return oType;
            }

            set
            {
                oType = value;
            }
        }

        public Object Value
        {
            get
            {
                return oValue;
            }

            set
            {
                oValue = value;
            }
        }

        public Node Next
        {
            get
            {
                return nNext;
            }

            set
            {
                nNext = value;
            }
        }

        public Node(Node NextNode, Object obj)
        {
            // The caller picks the successor here, which lets AddToFront pass the old head and
            // AddNode pass null for a new tail.
            nNext = NextNode;
            oValue = obj;
            oType = "";
        }
    }
}
