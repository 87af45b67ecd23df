// Stand-in for the PDM vault (not the vault's code): a user of the vault and the system rights
// it holds.
namespace EPDM.Interop.epdm
{
    public class EdmUser : IEdmUser5
    {
        private readonly UserData data;

        internal EdmUser(UserData data) { this.data = data; }

        public int ID { get { return data.Id; } }

        public string Name { get { return data.Name; } }

        public bool HasSysRight(EdmSysRightFlags eFlags) { return (data.SysRights & (int)eFlags) == (int)eFlags; }
    }
}
