namespace Ralvero.VALVARIO.KMV.DB
{
    /// <summary>
    /// The viewer's DB accessor: it reads the tool and work-material lists from the server at the
    /// start; the viewer sends no files, so its worker pass has nothing to do.
    /// </summary>
    public class DbManager : KMLib.DbManager
    {
        protected override void InitInner() => RefreshToolInfos();

        protected override void DoWorkInner() { }
    }
}
