/*
 * Minimal FullEntity subclass carrying only a Name string.
 */
using RALNOZA.Utils;

namespace RALNOZA.Base.Model.Entity
{
    /// <summary>
    /// （Test）实体类
    /// </summary>
    public class Test : FullEntity
    {
        public string Name { get; set; }
    }
}
