// Stand-in for the service's shared library RALNOZA.Store.Client, which no package registry serves.
// It holds only the members that this repository's code uses.
using System;

namespace RALNOZA.Store.Client
{
    public class StoreInfo
    {
        public string Name { get; set; }

        public Guid? AreaId { get; set; }
    }

    public class StoreUserInfo
    {
        public string Name { get; set; }
    }

    public class StoreUserEntity { }
    public class ContactsInfo { }
    public class FansStoreUserDto { }

    public interface IStoreInfo { }
    public interface IStoreUser { }
    public interface IFansStoreUser { }
}
