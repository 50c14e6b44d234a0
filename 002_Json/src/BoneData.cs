/*
 * Saves a transform hierarchy as JSON and rebuilds a hierarchy from that JSON. Data2String copies
 * the hierarchy into a TreeNode tree and stores each bone name with its local position, Euler
 * angles and scale. It then writes one entry per name, holding those values and the comma-joined
 * names of the bone's direct children. String2Data names the target after the first entry, and
 * Create then looks up each name, applies its values and creates its children recursively.
 * RootNode, GetBoneArray, GetTransform and FindTransform all read the tree built by Data2String,
 * so that method must run first.
 */
using System.Collections.Generic;

public class BoneData
{
    /// <summary>
    /// Set only by InitTree, which only Data2String(GameObject) calls, so it stays null until that
    /// method has run.
    /// </summary>
    TreeNode<UnityEngine.Transform> mRootNode;
    /// <summary>
    /// Maps a bone name to its "position;euler;scale" text; because it is keyed by name, a later
    /// bone with the same name never replaces the first one's entry.
    /// </summary>
    Dictionary<string, string> mDict_Child;

    public BoneData()
    {
        mDict_Child = new Dictionary<string, string>();
    }

    public JSONObject Data2String(UnityEngine.GameObject obj)
    {
        InitTree(obj.transform);
        JSONObject json = JSONObject.obj;
        JSONObject list = JSONObject.arr;
        // Cleared on each call so that entries from an earlier hierarchy are not written again;
        // the root is added before any descendant.
        mDict_Child.Clear();
        
        mDict_Child.Add(mRootNode.GetName(), Data2String(mRootNode.GetValue()));
        GetRootChild(mRootNode);      
        foreach(var pair in mDict_Child)
        {          
            JSONObject json1 = JSONObject.obj;          
            json1.SetField("Value", pair.Value);
            // Child comes from the tree, not from the dictionary: a root with children A and B
            // gives "A,B", and a node whose GetChild() is null gives an empty string.
            json1.SetField("Child", GetNodeArray(pair.Key));
            json1.SetField("Key", pair.Key);
            list.Add(json1);
        }
        json.SetField("Bone", list);
        return json;
    }
    string Data2String(UnityEngine.Transform a)
    {
        // Three Vec3 strings are joined by ';', so the Vec3 text format must not contain ';' for
        // String2Data to split the result back into three parts.
        string b = GData.Vec3.Data2String(a.localPosition) + ";" + GData.Vec3.Data2String(a.localEulerAngles) + ";" + GData.Vec3.Data2String(a.localScale);
        return b;
    }
    void String2Data(UnityEngine.Transform a, string b)
    {
        // Expects at least three ';'-separated parts, in the order Data2String writes them:
        // position, Euler angles, scale.
        string[] arr = b.Split(';');
        a.localPosition = GData.Vec3.String2Data(arr[0]);
        a.localEulerAngles = GData.Vec3.String2Data(arr[1]);
        a.localScale = GData.Vec3.String2Data(arr[2]);
    }
    /// <summary>
    /// Stores every direct child of Node before it recurses into any of them, and skips names
    /// already in the dictionary.
    /// </summary>
    void GetRootChild(TreeNode<UnityEngine.Transform> Node)
    {
        if (Node.GetChild() == null)
        {
            return;
        }
        for (int i = 0; i < Node.GetChild().Count; i++)
        {
            TreeNode<UnityEngine.Transform> child = Node.GetChild()[i];
            if (!mDict_Child.ContainsKey(child.GetName()))
            {
                mDict_Child.Add(child.GetName(), Data2String(child.GetValue()));                
                UnityEngine.Debug.Log( child.GetName() + "*****" + Data2String(child.GetValue()));
            }
        }
        for (int i = 0; i < Node.GetChild().Count; i++)
        {
            TreeNode<UnityEngine.Transform> child = Node.GetChild()[i];
            if (child != null)
            {
                GetRootChild(child);
            }
        }
    }

    public void String2Data(UnityEngine.GameObject obj, JSONObject json)
    {
        JSONObject list = json["Bone"];
        // The first entry's Key names the target object, because Create fills only transforms
        // whose name matches an entry.
        obj.name = list[0]["Key"].str;
        Create(obj.transform, list);
    }

    /// <summary>
    /// Finds the matching entry by a linear scan of the whole list; if no Key equals the
    /// transform's name, the transform is left as it is and no children are created.
    /// </summary>
    void Create(UnityEngine.Transform tran, JSONObject json)
    {
        string Value = "";
        string arrChild = "";
        bool bRead = false;
        foreach (var node in json.list)
        {
            if (node["Key"].str == tran.gameObject.name)
            {
                Value = node["Value"].str;
                arrChild = node["Child"].str;
                bRead = true;
                break;
            }
        }
        if (!bRead ) return;

        String2Data(tran, Value);
        string[] arrBone = arrChild.Split(',');

        for (int i = 0; i < arrBone.Length; i++)
        {
            UnityEngine.GameObject obj = new UnityEngine.GameObject();
            // The parent is set before the recursive Create, so the local position, rotation and
            // scale applied to the child are relative to tran.
            obj.transform.parent = tran;
            obj.name = arrBone[i];
            Create(obj.transform, json);
        }
    }
    /// <summary>
    /// Replaces any tree from an earlier call with a new one whose root has no parent.
    /// </summary>
    void InitTree(UnityEngine.Transform tran)
    {
        mRootNode = new TreeNode<UnityEngine.Transform>(tran, tran.gameObject.name);
        mRootNode.SetParent(null);
        UpdateTransform(tran, mRootNode);
    }
    /// <summary>
    /// Depth-first: each child node is linked both ways, through SetParent and AddNode, before its
    /// own children are visited, so node order matches the transform's child order.
    /// </summary>
    void UpdateTransform(UnityEngine.Transform tran, TreeNode<UnityEngine.Transform> Node)
    {
        for (int i = 0; i < tran.childCount; i++)
        {           
            TreeNode<UnityEngine.Transform> node = new TreeNode<UnityEngine.Transform>(tran.GetChild(i), tran.GetChild(i).gameObject.name);
            node.SetParent(Node);
            Node.AddNode(node);
            UpdateTransform(tran.GetChild(i), node);
        }
    }
    public string GetBoneArray()
    {
        string b = GetNodeArray(mRootNode, mRootNode.GetName());
        return b;
    }
    /// <summary>
    /// Each child's call starts from the string built so far, and its result is appended to that
    /// string after a comma.
    /// </summary>
    string GetNodeArray(TreeNode<UnityEngine.Transform> Node, string a)
    {
        for (int i = 0; i < Node.GetChild().Count; i++)
        {
            TreeNode<UnityEngine.Transform> node = Node.GetChild()[i];
            string b = GetNodeArray(node, a);
            a = a + "," + b;
        }
        return a;
    }
    public TreeNode<UnityEngine.Transform> RootNode { get { return mRootNode; } }
    /// <summary>
    /// Preorder: RecursionTree adds a node before its subtrees, so index 0 is the root transform
    /// and the children follow in child order.
    /// </summary>
    public UnityEngine.Transform[] GetTransform()
    {
        List<UnityEngine.Transform> b = new List<UnityEngine.Transform>();
        RecursionTree(mRootNode, b);
        return b.ToArray();
    }
    public UnityEngine.Transform FindTransform(string strFind)
    {
        return FindTransform(mRootNode, strFind);
    }

    void RecursionTree(TreeNode<UnityEngine.Transform> Node, List<UnityEngine.Transform> Listform)
    {
        Listform.Add(Node.GetValue());
        if (Node.GetChild() != null)
        {
            for (int i = 0; i < Node.GetChild().Count; i++)
            {
                TreeNode<UnityEngine.Transform> node = Node.GetChild()[i];
                RecursionTree(node, Listform);
            }
        }
    }

    /// <summary>
    /// Checks a node before its children and returns the first transform whose node name equals a,
    /// or null when no name matches.
    /// </summary>
    UnityEngine.Transform FindTransform(TreeNode<UnityEngine.Transform> Node, string a)
    {
        if (Node.GetName() == a)
        {
            return Node.GetValue();
        }
        if (Node.GetChild() != null)
        {
            for (int i = 0; i < Node.GetChild().Count; i++)
            {
                TreeNode<UnityEngine.Transform> node = Node.GetChild()[i];
                UnityEngine.Transform tran = FindTransform(node, a);
                if (tran != null)
                {
                    return tran;
                }
            }
        }
        return null;
    }
    /// <summary>
    /// Joins the direct children's names with ',' and no trailing comma, so children A, B and C
    /// give "A,B,C"; when str names no node, it logs a message and returns an empty string.
    /// </summary>
    string GetNodeArray(string str)
    {
        string arrChild__ = "";
        TreeNode<UnityEngine.Transform> node = FindNode(mRootNode, str);
        if (node == null)
        {
            UnityEngine.Debug.Log("not found bone" );
        }
        else
        {
            
            if (node.GetChild() != null)
            {
                for (int i = 0; i < node.GetChild().Count - 1; i++)
                {
                    arrChild__ = arrChild__ + node.GetChild()[i].GetName() + ",";
                }
                arrChild__ += node.GetChild()[node.GetChild().Count - 1].GetName();
            }
        }
        return arrChild__;
    }
    /// <summary>
    /// Uses the same depth-first, first-match search as FindTransform but returns the tree node
    /// itself.
    /// </summary>
    TreeNode<UnityEngine.Transform> FindNode(TreeNode<UnityEngine.Transform> Node, string str)
    {
        if(Node.GetName() == str)
        {
            return Node;
        }
        if (Node.GetChild() != null)
        {
            for (int i = 0; i < Node.GetChild().Count; i++)
            {
                TreeNode<UnityEngine.Transform> node = Node.GetChild()[i];
                TreeNode<UnityEngine.Transform> n = FindNode(node, str);
                if(n != null)
                {
                    return n;
                }
            }
        }
        return null;
    }
  
}
