/*
 * Carries the editable fields of an engineering vehicle between the create and edit modals and
 * their DTOs. It has no validation attributes, so the form enforces no required or length rules.
 */
using System;
using System.ComponentModel.DataAnnotations;
using Zalvotia.Ics.Roller.Bases;
using Microsoft.AspNetCore.Mvc;
using Zalvotia.Ics.Roller.Bases.Dtos;

namespace Zalvotia.Ics.Roller.Web.Pages.Roller.Bases.EngineeringVehicle.ViewModels
{
    //编辑、新增 视图模型
    public class CreateEditEngineeringVehicleViewModel
    {
        /// <summary>
        /// A non-nullable Guid, so a missing value binds as Guid.Empty.
        /// </summary>
        [Display(Name = "EngineeringVehicleModelId")]
        public Guid ModelId { get; set; }
                
        [Display(Name = "EngineeringVehicleName")]
        public string Name { get; set; }
                
        [Display(Name = "EngineeringVehicleCode")]
        public string Code { get; set; }
                
        [Display(Name = "EngineeringVehicleConstructionUnit")]
        public string ConstructionUnit { get; set; }
                
        [Display(Name = "EngineeringVehicleRemark")]
        public string Remark { get; set; }
                
    }
}
