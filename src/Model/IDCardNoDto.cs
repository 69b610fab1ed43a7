/*
 * Carries a batch of ID card numbers together with a single IsDeleted flag.
 */
namespace RALNOZA.Base.Model
{
    public class IDCardNoDto
    {
        public string[] IDCardNo { get; set; }
        public bool IsDeleted { get; set; }
    }
}
