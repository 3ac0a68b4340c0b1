/*
 * Name and version text joined into form window titles.
 */
namespace MiriRel.Client
{
    /// <summary>
    /// 软件信息
    /// </summary>
    public class Config
    {
        public const string SoftName = "welvivo";
        public const string SoftVersion = " 1.0";
    }
}
