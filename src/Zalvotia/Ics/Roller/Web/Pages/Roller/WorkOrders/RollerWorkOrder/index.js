$(function () {
    var load = fillList('#WorkOrderList', '/api/roller/work-orders', {}, [
        { text: '报警设置', url: function (item) { return '/Roller/Alarms/AlarmSetting?workOrderId=' + item.id; } }
    ]);
    $('#NewButton').click(function () { openModal('/Roller/WorkOrders/RollerWorkOrder/CreateModal', load); });
});
