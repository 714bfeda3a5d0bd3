using System;
using System.Linq;
using System.Windows.Forms;

/*
File Allocation and Deallocation
This program will create a 3 block hard drive, displaying which blocks
are full and where. The user can add and remove new files to and from the hard drive,
and can display the list of files within it.
*/

namespace CS471Proj2
{
    public partial class Form1 : Form
    {
        /// <summary>
        /// a, b and c are the roots of the three blocks. curr is a cursor shared by add, draw and
        /// remove, so every walk sets it to a root before starting.
        /// </summary>
        TreeNode a, b, c, curr;
        /// <summary>
        /// The xNull counts are free slots per block and decide where an add goes. They start at
        /// zero and only rise when a file is removed.
        /// </summary>
        int iACount, iBCount , iCCount, ANull, BNull, CNull;
        /// <summary>
        /// This is the number of filled entries at the front of VNodeList. draw recomputes it, and
        /// the add and remove checks only look at indexes below it.
        /// </summary>
        int totalFileCount;
        /// <summary>
        /// There are 15 entries because there are 3 blocks of 5 slots each.
        /// </summary>
        File[] VNodeList;
        //a is the head node of the first block in the drive. When created, it will have 5 inodes added to it

        public Form1()
        {
            ANull = BNull = CNull = 0;
            VNodeList = new File[15];

            // This must run before draw, because draw writes to outputText.
            InitializeComponent();

            // Every root gets ID "10". The walks skip it, because only IDs above 10 hold files.
            a = new TreeNode("10");
            b = new TreeNode("10");
            c = new TreeNode("10");

            // All 15 slots start filled. The IDs are "20" to "24" in every block. The first digit
            // is the depth and the second is the sibling index, and the walks rely on both.
            //create all the nodes in block a
            for (int ii = 0; ii < 5; ii++)
            {
                TreeNode tempNode = new TreeNode("2" + ii.ToString());
                tempNode.iNode = new File();
                // The first letter of data names the block, e.g. "a20". Removal reads data[0] to
                // pick which tree to search.
                tempNode.iNode.data = "a2" + ii.ToString();
                tempNode.iNode.name = "tempnameA" + ii;
                tempNode.iNode.extension = "exe";
                a.Add(tempNode);
            }
            //create all the nodes in block b
            for (int ii = 0; ii < 5; ii++)
            {
                TreeNode tempNode = new TreeNode("2" + ii.ToString());
                tempNode.iNode = new File();
                tempNode.iNode.data = "b2" + ii.ToString();
                tempNode.iNode.name = "tempnameB" + ii;
                tempNode.iNode.extension = "exe";
                b.Add(tempNode);
            }
            //create all the vnodes in block c
            for (int ii = 0; ii < 5; ii++)
            {
                TreeNode tempNode = new TreeNode("2" + ii.ToString());
                tempNode.iNode = new File();
                tempNode.iNode.data = "c2" + ii.ToString();
                tempNode.iNode.name = "tempnameC" + ii;
                tempNode.iNode.extension = "exe";
                c.Add(tempNode);
            }
            //draw the initial nodes
            draw();
        }

        //function for the add button
        private void addFileButton_Click(object sender, EventArgs e)
        {
            //counter variables that are needed for iterative search
            int depth = 2, siblingIndex = 0;
            bool valid = true;

            //parse the filename box and check it
            string[] text = fileNameBox.Text.Split('.');
            // Input must be exactly name.ext. Both "abc" and "a.b.c" give a split length other
            // than 2 and are rejected. Nothing is added once 15 files are listed.
            if (text.Length != 2 || totalFileCount >= 15)
            {
                valid = false;
            }
            //cheking for duplicate
            for (int i= 0; valid && i < totalFileCount; i++)
            {
                // The valid test in the loop condition stops the loop before text[1] is read when
                // the split failed. VNodeList is current because draw ran after the last change.
                if(text[0] == VNodeList[i].name && text[1] == VNodeList[i].extension)
                {
                    valid = false;
                }
            }
            if (valid)
            {
                //the guts of the add function
                //if the current block has a greater number of null nodes
                if (ANull > BNull && ANull > CNull)
                {
                    curr = a;
                    // Walk: depth and siblingIndex build the next ID to look for. From root "10"
                    // the walk steps to "20" and the counters become 3 and 1. "31" is absent, so
                    // it returns to the root with siblingIndex = 20 % 10 + 1 = 1 and depth = 2,
                    // which gives "21". This repeats until "25" is absent and curr becomes null.
                    while (curr != null)
                    {
                        //if you have reached a node with more than 1 digit, and has no data
                        if (int.Parse(curr.ID) > 10 && curr.iNode == null)
                        {
                            curr.iNode = new File();
                            iACount++;
                            ANull--;
                            // The a prefix lets remove find this block again.
                            curr.iNode.data = "a2" + iACount;
                            curr.iNode.name = text[0];
                            curr.iNode.extension = text[1];
                            // Clearing curr ends the loop. The curr != null checks below keep it
                            // from stepping any further.
                            curr = null;

                        }
                        if (curr != null && curr.GetChild(depth + "" + siblingIndex) != null)
                        {
                            //go to the child node if it exists
                            curr = curr.GetChild(depth + "" + siblingIndex);
                            depth++;
                            siblingIndex++;
                        }
                        else if (curr != null)
                        {
                            //go to the parent node if there is no child
                            siblingIndex = int.Parse(curr.ID);
                            // The last digit of the ID is the sibling index, so adding 1 names the
                            // next sibling.
                            siblingIndex %= 10;
                            curr = curr.Parent;
                            depth--;
                            siblingIndex++;
                            //if a sibling exists, go to it, and search it
                            if (curr.GetChild(depth + "" + siblingIndex) != null)
                            {
                                curr = curr.GetChild(depth + "" + siblingIndex);
                                depth++;
                            }
                            else
                            {
                                //no more null locations found, end the search and move onto another block
                                curr = null;

                            }
                        }
                    }
                }
                //if 2 blocks are tied in free space, fill the later one
                else if (BNull >= ANull && BNull > CNull)
                {
                    // This is the same walk as for block a.
                    curr = b;
                    while (curr != null)
                    {
                        //if you have reached a node with more than 1 digit, and has no data
                        if (int.Parse(curr.ID) > 10 && curr.iNode == null)
                        {
                            curr.iNode = new File();
                            // The b prefix routes a later removal to block b.
                            curr.iNode.data = "b2" + iACount;
                            curr.iNode.name = text[0];
                            curr.iNode.extension = text[1];
                            iBCount++;
                            BNull--;
                            curr = null;

                        }
                        if (curr != null && curr.GetChild(depth + "" + siblingIndex) != null)
                        {
                            //go to the child node if it exists
                            curr = curr.GetChild(depth + "" + siblingIndex);
                            depth++;
                            siblingIndex++;
                        }
                        else if (curr != null)
                        {
                            //go to the parent node if there is no child
                            siblingIndex = int.Parse(curr.ID);
                            siblingIndex %= 10;
                            curr = curr.Parent;
                            depth--;
                            siblingIndex++;
                            //if a sibling exists, go to it, and search it
                            if (curr.GetChild(depth + "" + siblingIndex) != null)
                            {
                                curr = curr.GetChild(depth + "" + siblingIndex);
                                depth++;
                            }
                            else
                            {
                                //no more null locations found, end the search and move onto another block
                                curr = null;

                            }
                        }
                    }
                }
                //if 2 blocks are tied in free space, fill the later one
                else if (CNull >= ANull && CNull >= BNull)
                {
                    curr = c;
                    while (curr != null)
                    {
                        //if you have reached a node with more than 1 digit, and has no data
                        if (int.Parse(curr.ID) > 10 && curr.iNode == null)
                        {
                            curr.iNode = new File();
                            // The c prefix routes a later removal to block c.
                            curr.iNode.data = "c2" + iACount;
                            curr.iNode.name = text[0];
                            curr.iNode.extension = text[1];
                            iCCount++;
                            CNull--;
                            curr = null;

                        }
                        if (curr != null && curr.GetChild(depth + "" + siblingIndex) != null)
                        {
                            //go to the child node if it exists
                            curr = curr.GetChild(depth + "" + siblingIndex);
                            depth++;
                            siblingIndex++;
                        }
                        else if (curr != null)
                        {
                            //go to the parent node if there is no child
                            siblingIndex = int.Parse(curr.ID);
                            siblingIndex %= 10;
                            curr = curr.Parent;
                            depth--;
                            siblingIndex++;
                            //if a sibling exists, go to it, and search it
                            if (curr != null && curr.GetChild(depth + "" + siblingIndex) != null)
                            {
                                curr = curr.GetChild(depth + "" + siblingIndex);
                                depth++;
                            }
                            else
                            {
                                //no more null locations found, end the search and move onto another block
                                curr = null;

                            }
                        }
                    }

                }
                //call the output function
                draw();
            }
        }

        //function for outputting
        public void draw()
        {
            //counter variable that is needed for iterative search
            int depth = 2;
            curr = a;
            int siblingIndex = 0;
            // Recounted from the tree on every draw. The first totalFileCount entries of VNodeList
            // list the files of blocks a, b and c in walk order.
            totalFileCount = 0;

            //draw all vnodes in block A
            while (curr != null)
            {
                //if you have reached a node with more than 1 digit, and has data
                if (int.Parse(curr.ID) > 10 && curr.iNode != null)
                {
                    outputText.Text += curr.iNode.name;
                    outputText.Text += ("." + curr.iNode.extension + "\n");
                    // This stores the same File object the tree node holds, not a copy.
                    VNodeList[totalFileCount] = curr.iNode;
                    totalFileCount++;
                }
                if (curr.GetChild(depth + "" + siblingIndex) != null)
                {
                    //go to the child node if it exists
                    curr = curr.GetChild(depth + "" + siblingIndex);
                    depth++;
                    siblingIndex++;
                }
                else
                {
                    //go to the parent node if there is no child
                    siblingIndex = int.Parse(curr.ID);
                    siblingIndex %= 10;
                    curr = curr.Parent;
                    depth--;
                    siblingIndex++;
                    //if a sibling exists, go to it, and search it
                    if (curr.GetChild(depth + "" + siblingIndex) != null)
                    {
                        curr = curr.GetChild(depth + "" + siblingIndex);
                        depth++;
                    }
                    else
                    {
                        //no more locations found, end the search and move onto another block
                        curr = null;
                    }
                }
            }
            //draw all vnodes in block B
            curr = b;
            // The counters are reset for each block, because each walk starts again from its own
            // root.
            depth = 2;
            siblingIndex = 0;
            while (curr != null)
            {
                //if you have reached a node with more than 1 digit, and has data
                if (int.Parse(curr.ID) > 10 && curr.iNode != null)
                {
                    outputText.Text += curr.iNode.name;
                    outputText.Text += ("." + curr.iNode.extension + "\n");
                    VNodeList[totalFileCount] = curr.iNode;
                    totalFileCount++;
                }
                if (curr.GetChild(depth + "" + siblingIndex) != null)
                {
                    //go to the child node if it exists
                    curr = curr.GetChild(depth + "" + siblingIndex);
                    depth++;
                    siblingIndex++;
                }
                else
                {
                    //go to the parent node if there is no child
                    siblingIndex = int.Parse(curr.ID);
                    siblingIndex %= 10;
                    curr = curr.Parent;
                    depth--;
                    siblingIndex++;
                    //if a sibling exists, go to it, and search it
                    if (curr.GetChild(depth + "" + siblingIndex) != null)
                    {
                        curr = curr.GetChild(depth + "" + siblingIndex);
                        depth++;
                    }
                    else
                    {
                        //no more locations found, end the search and move onto another block
                        curr = null;

                    }
                }
            }
            //draw all the vnodes in block C
            curr = c;
            depth = 2;
            siblingIndex = 0;
            while (curr != null)
            {
                //if you have reached a node with more than 1 digit, and has data
                if (int.Parse(curr.ID) > 10 && curr.iNode != null)
                {
                    outputText.Text += curr.iNode.name;
                    outputText.Text += ("." + curr.iNode.extension + "\n");
                    VNodeList[totalFileCount] = curr.iNode;
                    totalFileCount++;
                }
                if (curr.GetChild(depth + "" + siblingIndex) != null)
                {
                    //go to the child node if it exists
                    curr = curr.GetChild(depth + "" + siblingIndex);
                    depth++;
                    siblingIndex++;
                }
                else
                {
                    //go to the parent node if there is no child
                    siblingIndex = int.Parse(curr.ID);
                    siblingIndex %= 10;
                    curr = curr.Parent;
                    depth--;
                    siblingIndex++;
                    //if a sibling exists, go to it, and search it
                    if (curr.GetChild(depth + "" + siblingIndex) != null)
                    {
                        curr = curr.GetChild(depth + "" + siblingIndex);
                        depth++;
                    }
                    else
                    {
                        //no more locations found, end the search
                        curr = null;
                    }
                }
            }
            //redraw the current files from the list
            outputText.Text = "";
            // The text written during the walks is replaced here. The box shows every non-null
            // VNodeList entry, at most 15.
            for (int i = 0; i < 15; i++)
            {
                if (VNodeList[i] != null)
                {
                    outputText.Text += VNodeList[i].name + "." + VNodeList[i].extension + "\n";
                }
            }
        }
        /// <summary>
        /// Runs draw first so that VNodeList and totalFileCount match the tree before the lookup.
        /// </summary>
        private void removeFileButton_Click(object sender, EventArgs e)
        {
            //just draw everything like normal
            draw();
            
            //flag for whether the file can be removed
            bool valid = true;
            File remove = new File();
            string[] text = fileNameBox.Text.Split('.');
            remove.name = text[0];
            // The guard avoids reading past the split when the name has no dot. Such input is
            // still rejected just below.
            remove.extension = text.Length > 1 ? text[1] : "";

            if (text.Length != 2)
            {
                valid = false;
            }

            //the file has to exist in the list
            bool found = false;
            // The match needs both the name and the extension to be equal. Add refuses duplicates,
            // so only one entry matches.
            for (int i = 0; i < totalFileCount; i++)
            {
                if (VNodeList[i].name == remove.name && VNodeList[i].extension == remove.extension)
                {
                    found = true;
                }
            }
            if (!found)
            {
                valid = false;
            }
            //remove the file from the list of names
            if (valid)
            {               
                for (int i = 0; i < totalFileCount; i++)
                {
                    if (VNodeList[i].name == remove.name && VNodeList[i].extension == remove.extension)
                    {
                        // Keep data before nulling the entry, because its first letter picks the
                        // block to search below.
                        remove.data = VNodeList[i].data;
                        VNodeList[i] = null;
                        totalFileCount--;
                    }

                }
                // These are fresh walk counters. Only one of the three block searches below runs,
                // since data[0] is a single letter.
                int depth = 2;
                int siblingIndex = 0;

                //iterative search for the block A calls
                if (remove.data[0] == 'a')
                {
                    curr = a;
                    while (curr != null)
                    {
                        // Unlike add, the slot test runs right after each step to a child or
                        // sibling, so the root itself is never matched.
                        if (curr.GetChild(depth + "" + siblingIndex) != null)
                        {
                            //go to the child node if it exists
                            curr = curr.GetChild(depth + "" + siblingIndex);
                            depth++;
                            siblingIndex++;
                            //removing data if the file is found
                            if (curr.iNode != null && curr.iNode.name == remove.name && curr.iNode.extension == remove.extension)
                            {
                                //clear out the data
                                curr.iNode = null;
                                // Ends the walk at the first match. ANull rises, so later adds can
                                // choose this block.
                                curr = null;
                                ANull++;
                                iACount--;
                            }
                        }
                        else
                        {
                            //go to the parent node if there is no child
                            siblingIndex = int.Parse(curr.ID);
                            siblingIndex %= 10;
                            curr = curr.Parent;
                            depth--;
                            siblingIndex++;
                            //if a sibling exists, go to it, and search it
                            if (curr.GetChild(depth + "" + siblingIndex) != null)
                            {
                                curr = curr.GetChild(depth + "" + siblingIndex);
                                depth++;
                                if (curr.iNode != null && curr.iNode.name == remove.name && curr.iNode.extension == remove.extension)
                                {
                                    //clear out the data
                                    curr.iNode = null;
                                    curr = null;
                                    ANull++;
                                    iACount--;
                                }
                            }
                            else
                            {
                                //no more locations found, end the search
                                curr = null;
                            }
                        }
                    }
                }
                //iterative search for the block B calls
                if (remove.data[0] == 'b')
                {
                    // This is the same walk as for block a, with block b's counters.
                    curr = b;
                    while (curr != null)
                    {
                        if (curr.GetChild(depth + "" + siblingIndex) != null)
                        {
                            //go to the child node if it exists
                            curr = curr.GetChild(depth + "" + siblingIndex);
                            depth++;
                            siblingIndex++;
                            //removing data if the file is found
                            if (curr.iNode != null && curr.iNode.name == remove.name && curr.iNode.extension == remove.extension)
                            {
                                //clear out the data
                                curr.iNode = null;
                                curr = null;
                                iBCount--;
                                BNull++;
                            }
                        }
                        else
                        {
                            //go to the parent node if there is no child
                            siblingIndex = int.Parse(curr.ID);
                            siblingIndex %= 10;
                            curr = curr.Parent;
                            depth--;
                            siblingIndex++;
                            //if a sibling exists, go to it, and search it
                            if (curr.GetChild(depth + "" + siblingIndex) != null)
                            {
                                curr = curr.GetChild(depth + "" + siblingIndex);
                                depth++;
                                if (curr.iNode != null && curr.iNode.name == remove.name && curr.iNode.extension == remove.extension)
                                {
                                    //clear out the data
                                    curr.iNode = null;
                                    curr = null;
                                    iBCount--;
                                    BNull++;
                                }
                            }
                            else
                            {
                                //no more locations found, end the search
                                curr = null;
                            }
                        }
                    }
                }
                //iterative search for the block C calls
                if (remove.data[0] == 'c')
                {
                    // This is the same walk as for block a, with block c's counters.
                    curr = c;
                    while (curr != null)
                    {
                        if (curr.GetChild(depth + "" + siblingIndex) != null)
                        {
                            //go to the child node if it exists
                            curr = curr.GetChild(depth + "" + siblingIndex);
                            depth++;
                            siblingIndex++;
                            //removing data if the file is found
                            if (curr.iNode != null && curr.iNode.name == remove.name && curr.iNode.extension == remove.extension)
                            {
                                //clear out the data
                                curr.iNode = null;
                                curr = null;
                                iCCount--;
                                CNull++;
                            }
                        }
                        else
                        {
                            //go to the parent node if there is no child
                            siblingIndex = int.Parse(curr.ID);
                            siblingIndex %= 10;
                            curr = curr.Parent;
                            depth--;
                            siblingIndex++;
                            //if a sibling exists, go to it, and search it
                            if (curr.GetChild(depth + "" + siblingIndex) != null)
                            {
                                curr = curr.GetChild(depth + "" + siblingIndex);
                                depth++;
                                if (curr.iNode != null && curr.iNode.name == remove.name && curr.iNode.extension == remove.extension)
                                {
                                    //clear out the data
                                    curr.iNode = null;
                                    curr = null;
                                    iCCount--;
                                    CNull++;
                                }
                            }
                            else
                            {
                                //no more locations found, end the search
                                curr = null;
                            }
                        }
                    }

                }
                //removing Null files from the list
                int j = 0;
                // Moves the remaining entries to the front and keeps their order, e.g. [x, null,
                // y] becomes [x, y, null].
                for(int i = 0; i < 15; i ++)
                {
                    if (VNodeList[i] != null)
                    {
                        VNodeList[j] = VNodeList[i];
                        j++;
                    }
                }
                // Clears the tail so that no entry appears twice after the shift.
                for(int i = j; i < 15; i++)
                {
                    VNodeList[i] = null;
                }
            }
            //redraw now that all is done
            draw();
        }
    }
}
