/*
 * Generated layer; its name picks the template file and output folder.
 */
namespace MySql2DoNet.Model
{
    public enum ModelPath
    {
        Model = 0,
        BLL = 1,
        DAL = 2,
        IDAL = 3,
        Factory = 4,
        BLLCATCH = 5,
        RPC=6,
    }
}
