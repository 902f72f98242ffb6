$(function () {
    var workOrderId = $('#WorkOrderId').val();
    var load = fillList('#AlarmSettingList', '/api/roller/alarm-settings', { workOrderId: workOrderId }, [
        { text: '编辑', modal: true, url: function (item) { return '/Roller/Alarms/AlarmSetting/EditModal?id=' + item.id; } }
    ]);
    $('#NewButton').click(function () { openModal('/Roller/Alarms/AlarmSetting/CreateModal?workOrderId=' + workOrderId, load); });
});
