/*
 * Keeps a singly linked chain of Node objects reached through the head reference nParent.
 * Appending, finding the last node and removing it all walk the chain from the head, while adding
 * or removing at the front just replaces the head. Length is counted on each read, so it stays
 * right after callers relink nodes through ParentNode or Next.
 */
using System;
using System.Collections.Generic;

namespace LinkedList
{
    public class LinkedList
    {
        private Node nParent;
        /// <summary>
        /// node at head of list
        /// </summary>
        public Node ParentNode
        {
            get
            {
                return nParent;
            }

            set
            {
                nParent = value;
            }
        }

        public int Length
        {
            get
            {
                return ListLength();
            }
            
        }

        public LinkedList(object obj)
        {
            nParent = new Node(null,obj);
        }

        public LinkedList()
        {
            nParent = null;
        }

        public void AddNode(object obj)
        {
            // An empty list has no tail to link to, so the new node becomes the head.
            if (nParent == null)
            {
                nParent = new Node(null, obj);
                return;
            }

            Node nNode = nParent;
            while (nNode.Next != null)
            {
                nNode = nNode.Next;
            }

            nNode.Next = new Node(null, obj);
        }

        public void AddToFront(Object obj)
        {
            // The new node points at the old head, so a null head yields a one-node list.
            nParent = new Node(nParent, obj);
        }

        private int ListLength()
        {
            int iLength = 0;
            for (Node nNode = nParent; nNode != null; nNode = nNode.Next)
            {
                iLength++;
            }
            return iLength;
        }

        public void ClearList()
        {
            nParent = null;
        }

        public LinkedList Clone()
        {
            LinkedList llClone = new LinkedList();
            for (Node nNode = nParent; nNode != null; nNode = nNode.Next)
            {
                // Only Value is carried over, as the same object reference, so the clone shares
                // values but not nodes; each AddNode walks from the clone's head.
                llClone.AddNode(nNode.Value);
            }
            return llClone;
        }

        public Node LastNode()
        {
            if (nParent == null)
                return null;

            Node node = nParent;
            while (node.Next != null)
            {
                node = node.Next;
            }
            return node;
        }

        public void RemoveLast()
        {
            if (nParent == null)
                return;

            // A single node has no predecessor to cut it loose from, so the head itself is
            // cleared.
            if (nParent.Next == null)
            {
                nParent = null;
                return;
            }

            Node nNode = nParent, nPrev = null;
            while (nNode.Next != null)
            {
                nPrev = nNode;
                nNode = nNode.Next;
            }
            nPrev.Next = null;
        }

        public void RemoveParent()
        {
            if (nParent == null)
                return;

            nParent = nParent.Next;
        }
    }
}
