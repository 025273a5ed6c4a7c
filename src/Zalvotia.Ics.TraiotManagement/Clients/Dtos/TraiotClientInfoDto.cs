/*
 * CreateUpdateTraiotClientInfoDto carries a client's editable fields, and TraiotClientInfoDto adds
 * the Guid Id; TraiotManagementDbContext stores the derived class directly as the client table.
 */
using System;

namespace Zalvotia.Ics.TraiotManagement.Clients.Dtos
{
    public class CreateUpdateTraiotClientInfoDto
    {
        public Guid ClientTypeId { get; set; }

        public string Name { get; set; }

        public string Code { get; set; }

        public string DeviceNo { get; set; }

        public string DataType { get; set; }

        public string Hid { get; set; }

        public string EncryptKey { get; set; }

        public string Remark { get; set; }
    }

    public class TraiotClientInfoDto : CreateUpdateTraiotClientInfoDto
    {
        public Guid Id { get; set; }
    }
}
