/*
 * Stores an integer id, an integer fid and a name, each behind a property over a private field;
 * the private Tag field has no accessor.
 */
namespace calnotra
{
    class treejbbjlistmodel
    {
        private int ID;
        public int id
        {
            get { return ID; }
            set { ID = value; }
        }
        private int FID;
        public int fid
        {
            get { return FID; }
            set { FID = value; }
        }
        private string Name;
        public string name
        {
            get { return Name; }
            set { Name = value; }
        }
        private object Tag;

    }
}
