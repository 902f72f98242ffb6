$(function () {
    var $filter = $('#FilterForm');
    var load = fillList('#AlarmRecordList', '/api/roller/alarm-records', function () { return $filter.serialize(); }, [
        { text: '编辑', modal: true, url: function (item) { return '/Roller/Alarms/AlarmRecord/EditModal?id=' + item.id; } },
        { text: '关闭', modal: true, url: function (item) { return '/Roller/Alarms/AlarmRecord/CloseModal?id=' + item.id; } }
    ]);
    $filter.on('submit', function (e) { e.preventDefault(); load(); });
    $('#NewButton').click(function () { openModal('/Roller/Alarms/AlarmRecord/CreateModal', load); });
});
