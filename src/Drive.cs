/*
 * Holds one root TreeNode reference; it starts null because the constructor sets nothing.
 */
namespace CS471Proj2
{
    class Drive
    {
        public TreeNode topNode;
        public Drive()
        {

        }
    }
}
