$(function () {
    var load = fillList('#List', '/api/roller/engineering-vehicles', {}, [
        { text: '编辑', modal: true, url: function (item) { return '/Roller/Bases/EngineeringVehicle/EditModal?id=' + item.id; } }
    ]);
    $('#NewButton').click(function () { openModal('/Roller/Bases/EngineeringVehicle/CreateModal', load); });
});
