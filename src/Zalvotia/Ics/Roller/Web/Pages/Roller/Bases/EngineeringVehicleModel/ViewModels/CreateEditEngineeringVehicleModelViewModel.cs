/*
 * Carries the editable fields of an engineering vehicle model (type, name, supplier, model code
 * and dimensions) between the create and edit modals and their DTOs. No validation attributes are
 * present, so the form enforces no required or length rules.
 */
using System.ComponentModel.DataAnnotations;
using Zalvotia.Ics.Roller.Bases;
using Microsoft.AspNetCore.Mvc;
using Zalvotia.Ics.Roller.Bases.Dtos;

namespace Zalvotia.Ics.Roller.Web.Pages.Roller.Bases.EngineeringVehicleModel.ViewModels
{
    //编辑、新增 视图模型
    public class CreateEditEngineeringVehicleModelViewModel
    {
        [Display(Name = "EngineeringVehicleModelVehicleType")]
        public EngineeringVehicleTypeEnum VehicleType { get; set; }
                
        [Display(Name = "EngineeringVehicleModelName")]
        public string Name { get; set; }
                
        [Display(Name = "EngineeringVehicleModelSupplier")]
        public string Supplier { get; set; }
                
        [Display(Name = "EngineeringVehicleModelModelCode")]
        public string ModelCode { get; set; }
                
        /// <summary>
        /// Length, Width and Height are doubles with no stated unit; a value that is not posted
        /// stays 0.
        /// </summary>
        [Display(Name = "EngineeringVehicleModelLength")]
        public double Length { get; set; }
                
        [Display(Name = "EngineeringVehicleModelWidth")]
        public double Width { get; set; }
                
        [Display(Name = "EngineeringVehicleModelHeight")]
        public double Height { get; set; }
                
        [Display(Name = "EngineeringVehicleModelRemark")]
        public string Remark { get; set; }
                
    }
}
