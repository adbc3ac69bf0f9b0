// Client side of the send page: the popup (address book, help, validation errors), the address
// book's callback, the progress image and the extra file inputs of the attachments control.
function tb_show(url) {
    tb_remove('');
    var frame = document.createElement('iframe');
    frame.id = 'tb_window';
    frame.src = url;
    frame.style.cssText = 'position:fixed;top:15%;left:25%;width:50%;height:60%;background:#fff;border:1px solid #666';
    document.body.appendChild(frame);
}

// Closes the popup, then runs the call the popup handed over (for example addAddressBookUser).
function tb_remove(code) {
    var frame = document.getElementById('tb_window');
    if (frame) frame.parentNode.removeChild(frame);
    if (code) eval(code);
}

function addAddressBookUser(email, box) {
    var input = document.getElementById(box);
    if (!input) return;
    input.value = input.value ? input.value + ',' + email : email;
    if (input.onchange) input.onchange();
}

function showProgressBar(path) {
    var bar = document.getElementById('progressBar');
    bar.innerHTML = '<img src="' + path + '" alt="Sending..." />';
    bar.style.display = 'block';
}

function checkValidationCode(code) {
    if (code && code != '0') tb_show('errorpopup.aspx?errorType=' + code);
}

function addAttachment() {
    var list = document.getElementById('attachments');
    var row = document.createElement('div');
    row.innerHTML = '<input type="file" name="attachment' + (list.children.length + 1) + '" />';
    list.appendChild(row);
}
