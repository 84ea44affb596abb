/*
 * Holds a user's id, name and first name; the setters are private, so the values are fixed at
 * construction.
 */
namespace TORDEREL.Druckservice.LayoutDBAdministration.Database
{
    internal class NukoUserItem
    {
        #region Properties

        public string Id { get; private set; }
        public string Name { get; private set; }
        public string Vorname { get; private set; }

        #endregion

        #region methods

        public NukoUserItem(string id, string name, string vorname)
        {
            Id = id;
            Name = name;
            Vorname = vorname;
        }

        public override string ToString()
        {
            // With id "7", name "X" and vorname "Y" this gives "7 X Y"; string.Format writes a
            // null part as empty text.
            return string.Format("{0} {1} {2}", Id, Name, Vorname);
        }

        #endregion
    }
}
