/*
 * Form model for records. None of its string fields carries Required, so each may be left empty,
 * and every Display name is a localization key.
 */
using System;
using System.ComponentModel.DataAnnotations;

namespace Zalvotia.Ics.TraiotManagement.Web.Pages.TraiotManagement.Records.TraiotRecord.ViewModels
{
    public class CreateEditTraiotRecordViewModel
    {
        [Display(Name = "TraiotRecordSourceId")]
        public Guid SourceId { get; set; }

        [Display(Name = "TraiotRecordCreateTime")]
        public DateTime CreateTime { get; set; }

        [Display(Name = "TraiotRecordDataType")]
        public string DataType { get; set; }

        [Display(Name = "TraiotRecordDataValue")]
        public string DataValue { get; set; }

        [Display(Name = "TraiotRecordHid")]
        public string Hid { get; set; }

        [Display(Name = "TraiotRecordHno")]
        public string Hno { get; set; }

        [Display(Name = "TraiotRecordEncryptKey")]
        public string EncryptKey { get; set; }

        [Display(Name = "TraiotRecordResultCode")]
        public int ResultCode { get; set; }

        [Display(Name = "TraiotRecordResultMsg")]
        public string ResultMsg { get; set; }

        [Display(Name = "TraiotRecordResultTime")]
        public DateTime ResultTime { get; set; }

        [Display(Name = "TraiotRecordIdstr")]
        public string Idstr { get; set; }    }
}
