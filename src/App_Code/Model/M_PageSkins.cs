/*
 * Holds one PageStyle row. Strings start empty; id and IsDefault start at 0.
 */
namespace ZoomLa.Model
{
    public class M_PageSkins
    {
        public int id;
        public string Stylename = "";
        public string StyleUrl = "";
        public string DefaultTemplate = "";
        public string NodeTemplate = "";
        public string ShowImg = "";
        public int IsDefault;
    }
}
