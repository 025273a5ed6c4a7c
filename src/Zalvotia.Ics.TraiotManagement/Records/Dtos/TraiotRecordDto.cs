/*
 * CreateUpdateTraiotRecordDto holds a record's fields for create and update, and TraiotRecordDto
 * adds the Guid Id that makes it the stored record entity; SourceId is a bare Guid with no
 * navigation property.
 */
using System;

namespace Zalvotia.Ics.TraiotManagement.Records.Dtos
{
    public class CreateUpdateTraiotRecordDto
    {
        public Guid SourceId { get; set; }

        public DateTime CreateTime { get; set; }

        public string DataType { get; set; }

        public string DataValue { get; set; }

        public string Hid { get; set; }

        public string Hno { get; set; }

        public string EncryptKey { get; set; }

        public int ResultCode { get; set; }

        public string ResultMsg { get; set; }

        public DateTime ResultTime { get; set; }

        public string Idstr { get; set; }
    }

    public class TraiotRecordDto : CreateUpdateTraiotRecordDto
    {
        public Guid Id { get; set; }
    }
}
