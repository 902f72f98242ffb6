// Draws the alarm records of the widget's work order, counted by alarm type.
$(function () {
    $('.roller-home-widget').each(function () {
        var element = this;
        $.getJSON('/api/roller/alarm-records', { workOrderId: $(element).data('workOrderId') }).done(function (result) {
            var counts = {};
            result.items.forEach(function (record) { counts[record.alarmType] = (counts[record.alarmType] || 0) + 1; });
            echarts.init(element).setOption({
                tooltip: {},
                xAxis: { type: 'category', data: Object.keys(counts) },
                yAxis: { type: 'value', minInterval: 1 },
                series: [{ type: 'bar', data: Object.values(counts) }]
            });
        });
    });
});
