/*
 * Exercises the LinkedList type's add, front insert, clone and remove operations, reading each
 * chain back by following Next from ParentNode until it reaches null.
 */
using System.Collections.Generic;
using LinkedList;
using Xunit;

namespace AlveVan.Tests
{
	public class LinkedListTests
	{
		static List<object> Walk(LinkedList.LinkedList list)
		{
			List<object> values = new List<object>();
			for (Node n = list.ParentNode; n != null; n = n.Next)
				values.Add(n.Value);
			return values;
		}

		[Fact]
		public void AddInsertRemoveAndWalkTheNodes()
		{
			LinkedList.LinkedList list = new LinkedList.LinkedList();
			list.AddNode(1);
			list.AddNode(2);
			list.AddToFront(0);
			Assert.Equal(new object[] { 0, 1, 2 }, Walk(list));
			Assert.Equal(3, list.Length);
			Assert.Equal(2, list.LastNode().Value);

			// The clone is taken before the removals, so the later check on copy shows that
			// removing from list leaves the copy's chain whole.
			LinkedList.LinkedList copy = list.Clone();
			list.RemoveLast();
			list.RemoveParent();
			Assert.Equal(new object[] { 1 }, Walk(list));
			Assert.Equal(new object[] { 0, 1, 2 }, Walk(copy));

			list.RemoveLast();
			Assert.Null(list.ParentNode);
			Assert.Null(list.LastNode());
		}
	}
}
