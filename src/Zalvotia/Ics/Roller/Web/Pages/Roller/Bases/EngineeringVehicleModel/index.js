$(function () {
    var load = fillList('#List', '/api/roller/engineering-vehicle-models', {}, [
        { text: '编辑', modal: true, url: function (item) { return '/Roller/Bases/EngineeringVehicleModel/EditModal?id=' + item.id; } }
    ]);
    $('#NewButton').click(function () { openModal('/Roller/Bases/EngineeringVehicleModel/CreateModal', load); });
});
