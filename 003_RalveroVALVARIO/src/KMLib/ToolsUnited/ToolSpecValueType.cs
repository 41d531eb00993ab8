/*
 * Six tool spec value kinds, with EdgeR as the default 0.
 */
namespace Ralvero.VALVARIO.KMLib.ToolsUnited
{
    public enum ToolSpecValueType
    {
        EdgeR,CutterCount,Dia,ConnectionArborDia,ModelNo,ToolMaker
    }
}
