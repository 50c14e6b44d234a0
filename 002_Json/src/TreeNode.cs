/*
 * Stores a value and a name in each node, with an optional parent link and a child list created on
 * first use. AddNode does not set the child's parent, so linking both ways needs separate calls.
 * GetChild returns null until the first AddNode.
 */
using System.Collections.Generic;

public class TreeNode<T>
{
	public TreeNode(T t, string strName)
	{
		this.m_value = t;
		this.m_strName = strName;
	}

	public void SetParent(TreeNode<T> pParent)
	{
		this.m_parent = pParent;
	}

	public void AddNode(TreeNode<T> pChild)
	{
		if (this.m_children == null)
		{
			this.m_children = new List<TreeNode<T>>();
		}
		this.m_children.Add(pChild);
	}

	public T GetValue()
	{
		return this.m_value;
	}

	public string GetName()
	{
		return this.m_strName;
	}

	public List<TreeNode<T>> GetChild()
	{
		return this.m_children;
	}

	private T m_value;

	private string m_strName;

	private TreeNode<T> m_parent;

	private List<TreeNode<T>> m_children;
}
