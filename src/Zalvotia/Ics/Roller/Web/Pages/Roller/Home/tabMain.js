// A tab opens the path of its link in the frame and becomes the active tab.
$(function () {
    $('#myTab .nav-link').on('click', function (e) {
        e.preventDefault();
        $('#myTab .nav-link').removeClass('active');
        $(this).addClass('active');
        $('#MainIframe').attr('src', $(this).attr('href').substring(1));
    });
});
