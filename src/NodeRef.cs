/*
 * Tracks shared tree nodes by id. Each NodeRef groups one source node, whose id is the key, with
 * the referer nodes whose referenceId points at that key. An id of -1 marks a node that takes part
 * in no sharing. Nodes get ids either while loading, through AddLoadReferer and AddLoadReference,
 * or on demand in GetNewReferer. The Remove methods reassign or clear those ids so the table and
 * the tree stay in step.
 */
using System.Collections;
using System.Collections.Generic;

namespace Advanced_Library {
    /////////////////////////////////////////////////////////////////////
    //
    // NodeRefs
    //
    class NodeRefs {
        /// <summary>
        /// Maps an id to its NodeRef. count is kept one above the highest id seen and is used as
        /// the next free id.
        /// </summary>
        Hashtable refs;
        int count;

        public NodeRefs() {
            refs = new Hashtable(20);
            count = 0;
        }

        // used in combination with AddLoadReference to load the information from an XML file
        public void AddLoadReferer(MyTreeNode referer) {
            // A referer may be loaded before its reference, so whichever arrives first creates the
            // entry. Example: a referer with referenceId 7 creates an entry with a null Reference
            // and sets count to 8. A later node with id 7 fills that entry in.
            NodeRef r = (NodeRef)refs[referer.referenceId];

            if (r == null)
                r = new NodeRef();

            r.Referers.Add(referer);

            if (!refs.ContainsKey(referer.referenceId))
                refs.Add(referer.referenceId, r);

            if (count <= referer.referenceId)
                count = referer.referenceId + 1;
        }

        // used in combination with AddLoadReferer to load the information from an XML file
        public void AddLoadReference(MyTreeNode reference) {
            NodeRef r = (NodeRef)refs[reference.id];

            if (r == null)
                r = new NodeRef();

            r.Reference = reference;

            if (!refs.ContainsKey(reference.id))
                refs.Add(reference.id, r);

            if (count <= reference.id)
                count = reference.id + 1;
        }

        public void CleanUp() {
        }

        public MyTreeNode GetNewReferer(MyTreeNode reference) {
            NodeRef nodeRef = null;

            // A node with a negative id is not shared yet, so it takes the next id. Example: with
            // count 5 it gets id 5, and count becomes 6.
            if (reference.id < 0) {
                reference.id = count++;
                nodeRef = new NodeRef();
                nodeRef.Reference = reference;
                refs.Add(reference.id, nodeRef);
            }
            else
                nodeRef = (NodeRef)refs[reference.id];

            MyTreeNode referer = new MyTreeNode(reference.Text, reference.id);
            nodeRef.Referers.Add(referer);
            
            return referer;
        }

        // search for the associated file, taking care to not include a reference search result into itself, to avoid circular deletes
        public MyTreeNode GetReference(MyTreeNode referencer) {
            NodeRef nodeRef = (NodeRef)refs[referencer.referenceId];
            MyTreeNode tempNode = referencer;

            bool isParent = false;
            // Walks up the ancestors of the referer. If any ancestor has the referenced id, the
            // referer sits inside its own source, so null is returned.
            while ((tempNode = (MyTreeNode)tempNode.Parent) != null && !isParent) {
                if (tempNode.id == referencer.referenceId)
                    isParent = true;
            }

            if (nodeRef == null || isParent)
                return null;

            return nodeRef.Reference;
        }

        public void RemoveCompletely(MyTreeNode node) {
            NodeRef nodeRef = (NodeRef)refs[node.id];
            if (nodeRef == null)
                return;

            // Detaches every referer from the tree, then drops the entry and marks the source as
            // unshared.
            foreach (MyTreeNode referer in nodeRef.Referers) {
                referer.Remove();
            }

            refs.Remove(node.id);
            node.id = -1;
        }

        // remove a node, that is flaged as a source node, and take care, that all correct node (referer) reassigned
        public void Remove(MyTreeNode node) {
            NodeRef nodeRef = (NodeRef)refs[node.id];
            if (nodeRef == null)
                return;

            // The first referer becomes the new source. Referers[0] must exist. It loses its
            // referenceId and takes over the old node's children and id, so the remaining referers
            // now point at it.
            MyTreeNode referer = nodeRef.Referers[0];
            nodeRef.Referers.RemoveAt(0);
            referer.referenceId = -1;

            // take over all subreferences
            List<MyTreeNode> children = new List<MyTreeNode>();
            // The children are copied first because moving them changes node.Nodes during
            // enumeration.
            foreach (MyTreeNode child in node.Nodes)
                children.Add(child);

            foreach (MyTreeNode child in children) {
                child.Remove();
                referer.Nodes.Add(child);
            }

            referer.id = node.id;
            node.id = -1;
            nodeRef.Reference = referer;

            // If the promoted node was the only referer, nothing shares it any more, so its entry
            // is removed.
            if (nodeRef.Referers.Count == 0) {
                refs.Remove(referer.id);
                referer.id = -1;
            }
        }

        public void DeleteReference(MyTreeNode node) {
            NodeRef nodeRef = (NodeRef)refs[node.referenceId];
            nodeRef.Referers.Remove(node);
            // When the last referer goes, the source is reset to -1 and the entry is removed.
            if (nodeRef.Referers.Count == 0) {
                nodeRef.Reference.id = -1;

                refs.Remove(node.referenceId);
            }
            node.referenceId = -1;
        }

    } // end NodeRefs

    /////////////////////////////////////////////////////////////////////
    //
    // NodeRef
    //
    class NodeRef {
        /// <summary>
        /// Nodes whose referenceId equals this entry's key. Reference is the node whose id is that
        /// key, and it stays null until that node is loaded.
        /// </summary>
        public List<MyTreeNode> Referers;
        public MyTreeNode Reference;

        public NodeRef() {
            Referers = new List<MyTreeNode>();
            Reference = null;
        }

    } // end NodeRef

} // end namespace
