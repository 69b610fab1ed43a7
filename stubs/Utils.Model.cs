// Stand-in for the namespace RALNOZA.Utils.Model of the shared library RALNOZA.Utils, which no
// package registry serves. It holds only the members that this repository's code uses.
namespace RALNOZA.Utils.Model
{
    public class IdCardNoCustomer { }

    public class IdCardNoStatusDto { }

    public class IdCardNoMsgDto
    {
        public string Msg { get; set; }
    }
}
