// Lists the work orders at the side; choosing one (the first on load) opens its tabs in the frame.
$(function () {
    $.getJSON('/api/roller/work-orders').done(function (result) {
        result.items.forEach(function (workOrder) {
            $('<a href="#" class="list-group-item list-group-item-action">').text(workOrder.name).appendTo('#WorkOrderList')
                .on('click', function (e) {
                    e.preventDefault();
                    $('#WorkOrderList .active').removeClass('active');
                    $(this).addClass('active');
                    $('#MainIframe').attr('src', '/Roller/Home/TabMain?workOrderId=' + workOrder.id);
                });
        });
        $('#WorkOrderList a').first().click();
    });
});
